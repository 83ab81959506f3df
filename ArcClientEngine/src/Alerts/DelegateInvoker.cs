/*
 * Wraps a delegate and its arguments so the call can run later through ClientCty.InvokeDelegate,
 * with the return value read back from Result. Static helpers forward to callsign validation, a
 * form's DialogResult, a spot's band, string concatenation and MessageBox. Small nested types
 * carry data for spot requests, labels and toggles.
 */
namespace Alerts
{
    using ArcClientEngine.ArcCfg;
    using ArcClientEngine.ArcForms;
    using ArcClientEngine.ArcObjs;
    using ArcShared.ArcUtils;
    using System;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Security;
    using System.Windows.Forms;

    internal sealed class DelegateInvoker
    {
        private readonly Delegate method;
        /// <summary>
        /// Result reads and writes through this holder, so Result only reflects a call's value
        /// after Invoke has completed.
        /// </summary>
        private SkimmerSpotRateGraph.ObjectHolder holder = new SkimmerSpotRateGraph.ObjectHolder();
        private readonly object[] arguments;

        [SecuritySafeCritical]
        static DelegateInvoker()
        {
            // Runs once, before the type is first used, so the resource resolver is registered
            // before any invocation.
            ConnectSettings.RegisterResourceResolver();
        }

        public DelegateInvoker(Delegate method, object[] arguments)
        {
            this.method = method;
            this.arguments = arguments;
        }

        public object Result
        {
            get { return this.holder.Value; }
            private set { this.holder.Value = value; }
        }

        public void Invoke()
        {
            // The delegate's return value is stored in the holder and read back through Result;
            // exceptions from the call propagate and leave Result unchanged.
            this.Result = ClientCty.InvokeDelegate<Delegate>(this.method, this.arguments, 584, 'Ƀ');
        }

        [SecuritySafeCritical]
        internal static bool IsValidCallsign<T0>(T0 callsign, char key, short salt) where T0: class
        {
            // The cast through object needs callsign to be a string at run time; any other class
            // type throws InvalidCastException.
            return UtilsCallsign.IsValidCall((string)(object)callsign);
        }

        [SecuritySafeCritical]
        internal static void CloseWithResult<T0>(T0 form, DialogResult result, char key, char salt) where T0: Form
        {
            // On a form shown modally, setting DialogResult to anything but None closes the form.
            form.DialogResult = result;
        }

        [SecuritySafeCritical]
        internal static float GetBand<T0>(T0 spot, int key, int salt) where T0: ArcInterfaces.Spots.DxSpot
        {
            return spot.Band;
        }

        [SecuritySafeCritical]
        internal static string JoinText<T0, T1>(T1 first, T0 second, char key, short salt)
        {
            // string.Concat with object arguments treats null as an empty string, so Concat(null,
            // "A") gives "A".
            return string.Concat((object)first, (object)second);
        }

        [SecuritySafeCritical]
        internal static DialogResult ShowMessage<T0, T1>(T0 text, T1 caption, MessageBoxButtons buttons, 
            MessageBoxIcon icon, short key, char salt)
            where T0: class
            where T1: class
        {
            // Same string cast rule as above; the returned value is the button the user clicked.
            return MessageBox.Show((string)(object)text, (string)(object)caption, buttons, icon);
        }

        internal sealed class SpotRequest
        {
            internal ArcClientObjMgr Manager;
            internal string Name;
            internal DateTime Timestamp;
            internal ArcInterfaces.Spots.DxSpot Spot;
        }

        /// <summary>
        /// Auto layout lets the runtime reorder fields, so this struct cannot be marshalled to
        /// native code.
        /// </summary>
        [StructLayout(LayoutKind.Auto)]
        internal struct LabelStyle
        {
            internal string Label;
            internal Color Tint;
        }

        [StructLayout(LayoutKind.Auto)]
        internal struct Toggle
        {
            internal bool IsEnabled;
        }
    }
}
