using System.Globalization;
using System.Windows.Forms;
using ArcClientEngine.ArcCfg;
using ArcClientEngine.ArcCfg.Filters;
using ArcClientEngine.ArcObjs;

namespace ArcClientUi {
    /// <summary>
    /// Text look-up and holders for the DX filter wizard.
    /// </summary>
    internal static class DxFilterWizardSupport {
        /// <summary>
        /// The text behind a key is hidden and not in this repository: the key's decimal text
        /// is returned in its place (the other two arguments are not read).
        /// </summary>
        [System.Security.SecuritySafeCritical]
        internal static string DecodeString(int key, int salt, int seed) {
            return key.ToString(CultureInfo.InvariantCulture);
        }

        [System.Security.SecuritySafeCritical]
        internal static DxFilters GetDxFilters<T0>(T0 cfg, int key1, int key2) where T0 : FilterCfg {
            return cfg.Dx;
        }

        /// <summary>
        /// The wizard's object manager and the controls its handlers read besides the designer
        /// fields.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
        internal struct WizardControls {
            internal ArcClientObjMgr ObjectManager;
            internal TabControl Tabs;
            internal TabPage OriginPage, AdvancedPage, FinishPage;
            internal TextBox IntroMiddleBox, IntroTopBox, OriginIntroBox, TypeIntroBox, AdvancedFilterBox, FilterNameBox;
            internal Label OptionsFilterLabel, FormatLabel, EncodingLabel, OptionsHeadingLabel, OriginFilterLabel, TypeFilterLabel, TypeLabel, AdvancedFilterLabel;
            internal ComboBox LevelCombo, FormatCombo, EncodingCombo, OriginCombo, TypeCombo;
            internal CheckBox ChecksSubCheck, ChecksMainCheck, AdvancedSecondCheck;
        }
    }
}
