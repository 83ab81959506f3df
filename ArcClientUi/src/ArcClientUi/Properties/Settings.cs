namespace ArcClientUi.Properties
{
    using System.CodeDom.Compiler;
    using System.Configuration;
    using System.Drawing;

    [GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    internal sealed class Settings : ApplicationSettingsBase
    {
        private static Settings defaultInstance;
        public static Settings Default { get { return defaultInstance; } }

        static Settings()
        {
            defaultInstance = ((Settings)(SettingsBase.Synchronized(new Settings())));
        }

        // The designed window (client 868 x 487 with its border): at 200 x 200 Mono hides the menu bar.
        [DefaultSettingValue("884, 526"), UserScopedSetting, System.Diagnostics.DebuggerNonUserCode]
        public System.Drawing.Size MainFormSize
        {
            get {return ((System.Drawing.Size)(this["MainFormSize"]));}
            set 	{this["MainFormSize"] = value;}
        }

        [DefaultSettingValue("0, 0"), System.Diagnostics.DebuggerNonUserCode, UserScopedSetting]
        public Point MainFormLocation
        {
            get {return ((System.Drawing.Point)(this["MainFormLocation"]));}
            set 	{this["MainFormLocation"] = value;}
        }
    }
}
