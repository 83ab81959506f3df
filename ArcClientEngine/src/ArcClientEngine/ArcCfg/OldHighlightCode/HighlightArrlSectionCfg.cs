/*
 * Holds one highlight section's name and background colour, and persists the colour as text
 * because XML serialization skips the Color property. The static constructor registers a resource
 * resolver before the type is first used. A nested class bundles grid-filter state. Static generic
 * helpers each read or set one property of a chart, grid column, login response, mouse event, file
 * event or image list.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Security;
using System.Windows.Forms;
using System.Xml.Serialization;
using ArcClientEngine.ArcObjs;
using ArcInterfaces.Arcx;
using ArcShared.DgvUtils.DgvFilter;
using ArcShared.ExtensionMethods.Login;
using ZedGraph;

namespace ArcClientEngine.ArcCfg.OldHighlightCode
{
    public sealed class HighlightArrlSectionCfg
    {
        /// <summary>
        /// The section name is reached only through GetSectionName and SetSectionName, which store
        /// any value as given, null included.
        /// </summary>
        private String sectionName;
        private Color backColor;

        internal String GetSectionName()
        {
            return sectionName;
        }

        internal void SetSectionName(String value)
        {
            sectionName = value;
        }

        /// <summary>
        /// Color is not written to XML directly; ColorName carries it as text instead.
        /// </summary>
        [XmlIgnore]
        internal Color BackColor
        {
            get
            {
                return backColor;
            }
            set
            {
                backColor = value;
            }
        }

        /// <summary>
        /// Both accessors go through BackColor, so the text and the colour share the single
        /// backColor field and cannot drift apart.
        /// </summary>
        [Browsable(false)]
        internal String ColorName
        {
            get
            {
                return HighlightSpotterCfg.ColorToXmlText(BackColor, 1023, 'ϖ');
            }
            set
            {
                BackColor = ClientCfg.ParseColor<string>(value, 220, 167);
            }
        }

        /// <summary>
        /// The runtime runs this once, before the first instance or static member is used, so the
        /// resolver is registered ahead of every helper below.
        /// </summary>
        [SecuritySafeCritical]
        static HighlightArrlSectionCfg()
        {
            Alerts.ConnectSettings.RegisterResourceResolver();
        }

        internal HighlightArrlSectionCfg()
        {
        }

        public override String ToString()
        {
            // The display text is built by UserInfo.DecodeString and does not depend on the section name or
            // color.
            return UserInfo.DecodeString(null, 650259738, 3, null);
        }

        /// <summary>
        /// The constructor sets no fields, so the object manager, filter manager and tag all start
        /// null until a caller fills them.
        /// </summary>
        internal sealed class GridFilterState
        {
            internal ArcClientObjMgr ObjectManager;

            internal DgvFilterManager FilterManager;

            internal String Tag;

            internal GridFilterState()
            {
            }
        }

        [SecuritySafeCritical]
        internal static void SetScrollMinX<T0>(T0 self, double value, short key1, char key2)
            where T0 : ZedGraphControl
        {
            self.ScrollMinX = value;
        }

        [SecuritySafeCritical]
        internal static int GetColumnDisplayIndex<T0>(T0 self, short key1, int key2)
            where T0 : DataGridViewColumn
        {
            return self.DisplayIndex;
        }

        /// <summary>
        /// The cast to String fails at run time if SerializeNode yields a non-string.
        /// </summary>
        [SecuritySafeCritical]
        internal static String SerializeLoginResponse<T0>(T0 self, int key1, char key2)
            where T0 : ArcLogInResp
        {
            return (String)ArcLogInRespExt.SerializeNode((ArcLogInResp)self);
        }

        /// <summary>
        /// DataGridView reports -1 here when the column header row is clicked.
        /// </summary>
        [SecuritySafeCritical]
        internal static int GetMouseRowIndex<T0>(T0 self, int key1, char key2)
            where T0 : DataGridViewCellMouseEventArgs
        {
            return self.RowIndex;
        }

        /// <summary>
        /// Name is the file's path relative to the watched folder, not a full path.
        /// </summary>
        [SecuritySafeCritical]
        internal static String GetChangedFileName<T0>(T0 self, short key1, int key2)
            where T0 : FileSystemEventArgs
        {
            return self.Name;
        }

        /// <summary>
        /// ImageList is sealed, so it cannot be the constraint; the cast throws for any other type.
        /// </summary>
        [SecuritySafeCritical]
        internal static ImageList.ImageCollection GetImages<T0>(T0 self, char key1, int key2)
            where T0 : class
        {
            return ((ImageList)(object)self).Images;
        }
    }
}
