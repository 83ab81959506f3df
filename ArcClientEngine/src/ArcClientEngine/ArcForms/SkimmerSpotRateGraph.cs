using System;
using System.Drawing;
using System.Reflection;
using System.Security;
using System.Windows.Forms;
using ArcClientEngine.ArcObjs;
using ArcShared;

namespace ArcClientEngine.ArcForms
{
    /// <summary>
    /// Bar graph of the skimmer spots received per minute (DxSpotRateGraph with the skimmer counts).
    /// </summary>
    public class SkimmerSpotRateGraph : DxSpotRateGraph
    {
        public SkimmerSpotRateGraph(ArcClientObjMgr om) : base(om, true)
        {
        }

        /// <summary>
        /// AppDomain.ResourceResolve handler (ConnectSettings.RegisterResourceResolver adds it); it
        /// resolves nothing.
        /// </summary>
        [SecuritySafeCritical]
        internal static Assembly ResolveAssembly(object sender, ResolveEventArgs args)
        {
            return null;
        }

        /// <summary>
        /// Length of a text line; callers skip lines where it is 0.
        /// </summary>
        [SecuritySafeCritical]
        internal static int GetTextLength<T>(T text, int key1, char key2)
        {
            return ((string)(object)text).Length;
        }

        /// <summary>
        /// Country name of a country entry (its key in the country table).
        /// </summary>
        [SecuritySafeCritical]
        internal static string GetCtyName(CtyInfo ctyInfo, char key1, char key2)
        {
            return ctyInfo.Cty;
        }

        [SecuritySafeCritical]
        internal static void PlaceControl<T>(T control, Point location, char key1, char key2) where T : Control
        {
            control.Location = location;
        }

        internal sealed class ObjectHolder
        {
            internal object Value;
        }

        internal sealed class TreeViewTextToken
        {
        }
    }
}
