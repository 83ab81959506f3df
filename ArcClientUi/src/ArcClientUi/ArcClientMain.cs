/*
 * Runs the client's main docking window. The constructor builds the shared ArcClientObjMgr and
 * binds the server drop-down to its Connects cache. Load restores the saved bounds and opens a DX
 * window with the default filter, and a 200 ms timer then drives housekeeping, the connection icon
 * and auto scrolling. Menu handlers either open modal dialogs that are given the same manager, or
 * create DX, announce, WX and WWV windows that are set up with it and docked into Panel. Choosing
 * a server in the drop-down disconnects and then connects through the manager's Io, with IsLoading
 * blocking this until the form is shown. Closing saves the window bounds and each DX grid state,
 * then shuts the manager down.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using ArcClientEngine.ArcObjs;
using System.Drawing;
using WeifenLuo.WinFormsUI.Docking;
using ArcClientUi.Properties;
using ArcClientEngine.ArcForms;
using ArcClientEngine.ArcCaches;
using System.Reflection;
using ArcClientEngine.ArcIo;
using log4net;

using System.Globalization;
using System.Threading;
using AC = ArcClientEngine.ArcCaches.DbFieldsClient;
using ArcInterfaces;
using ArcClientUi.ArcForms;
using System.Collections.Generic;
using ArcShared.ArcUtils;
using ArcShared.Forms;
using App.Spots;

namespace ArcClientUi {
    /// <summary>
    /// This is the main Form for the Arc Client.
    /// </summary>
	public class ArcClientMain : DockContent {
        private static readonly ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType); // log4net logger for this class

        /// <summary>
        /// One manager is shared by every window and dialog this form opens; it is passed to each
        /// DoFormSetup, Init and dialog constructor. Being readonly, it is assigned only in the
        /// constructor, and when that assignment throws the form is never created.
        /// </summary>
        public readonly ArcClientObjMgr ArcClientObjMgr;

        private System.ComponentModel.IContainer components;
        private StatusStrip statusStrip;
        private MenuStrip menuStrip;
        private ToolStripMenuItem fileRootMenu;
        private ToolStripMenuItem dxWindowMenu;
        private ToolStripMenuItem wxWindowMenu;
        private ToolStrip toolStrip;
        private ToolStripLabel serverLabel;
        private ToolStripButton connectButton;
        private ToolStripSeparator toolStripSeparator;
        private ToolStripMenuItem autoScrollMenu;
        private ToolStripMenuItem autoScrollDxMenuItem;
        private ToolStripMenuItem autoScrollAnnMenuItem;
        private ToolStripSeparator optionsSeparator;
        private ToolStripMenuItem onlineHelpMenuItem;
        private ToolStripSeparator helpSeparator3;
        private ToolStripMenuItem telnetMenuItem;
        private ToolStripMenuItem dxRateMenuItem;
        private ToolStripMenuItem filtersMenu;
        private ToolStripMenuItem viewDxFilterMenuItem;
        private ToolStripMenuItem viewAnnFilterMenuItem;
        private ToolStripMenuItem viewWxFilterMenuItem;
        private ToolStripMenuItem dxNoFilterMenuItem;
        private ToolStripMenuItem annDefaultMenuItem;
        private ToolStripMenuItem annNoFilterMenuItem;
        private ToolStripMenuItem annPickMenuItem;
        private ToolStripMenuItem wxPickMenuItem;
        private ToolStripMenuItem alertsMenu;
        private ToolStripSeparator alertsSeparator;
        private ToolStripSeparator helpSeparator2;
        private ToolStripMenuItem dxFilterWizardMenuItem;
        private ToolStripMenuItem spotSendMenuItem;
        private ToolStripSeparator windowsSeparator;
        private ToolStripSeparator helpSeparator1;
        private ToolStripMenuItem linksMenu;
        private ToolStripSeparator helpSeparator4;
        private ToolStripMenuItem faqMenuItem;
        private ToolStripMenuItem userExperienceMenuItem;

        /// <summary>
        /// Bound to the Connects cache list. Its selected item is passed to Io.Connect, and its
        /// Text is passed to Housekeeping on every timer tick.
        /// </summary>
        private ToolStripComboBox ServerComboBox;
        private ToolStripMenuItem wwvWindowMenuItem;
        private DateTime LastRefresh;
        private ToolStripMenuItem windowsMenu;
        /// <summary>
        /// Enabled in InitializeComponent with a 200 ms interval, so refreshTimer_Tick runs on the
        /// UI thread about five times a second for the life of the form.
        /// </summary>
        private System.Windows.Forms.Timer RefreshTimer;
        private ToolStripMenuItem exitMenuItem;
        private ToolStripMenuItem clusterMenu;
        private ToolStripMenuItem accelerateCwPageMenuItem;
        private ToolStripMenuItem networkStatusMenuItem;
        private ToolStripContainer ToolStripHost;
        /// <summary>
        /// Guards ServerComboBox_SelectedIndexChanged. It is true from construction until the Shown
        /// event, so selection changes raised by data binding neither disconnect nor connect.
        /// </summary>
        private bool IsLoading;
        private ToolStripMenuItem dxDefaultMenuItem;
        private ToolStripMenuItem ratesMenu;
        private ToolStripMenuItem optionsMenu;
        private ToolStripMenuItem aboutMenuItem;
        private ToolStripMenuItem skimmerRateMenuItem;
        private ToolStripMenuItem helpMenu;
        private ToolStripMenuItem updateCtyMenuItem;
        private ToolStripMenuItem settingsMenuItem;
        private ToolStripSeparator SeparatorOne;
        private ToolStripMenuItem dxPickMenuItem;
        /// <summary>
        /// Hosts every DX, announce, WX and WWV window. GetDxWindow, AutoScrollWindows and
        /// onClosing all walk its Documents collection.
        /// </summary>
        private DockPanel Panel;
        private ToolStripMenuItem spotEntryMenuItem;
        private ToolStripSeparator SeparatorTwo;
        private ToolStripMenuItem wxDefaultMenuItem;
        /// <summary>
        /// The Alert and Announce All check marks mirror flags in Cfg.Multimedia. They are filled
        /// on Load and set again after each toggle.
        /// </summary>
        private ToolStripMenuItem alertMenuItem;
        private ToolStripMenuItem spotsMenu;
        private ToolStripMenuItem announceAllMenuItem;
        private ToolStripMenuItem wxNoFilterMenuItem;
        private ToolStripMenuItem multimediaMenuItem;
        private ToolStripMenuItem accelerateCwHelpMenuItem;
        private ToolStripMenuItem sendMessageMenuItem;
        private ToolStripMenuItem annWindowMenu;
        private ToolStripMenuItem autoScrollWxMenuItem;

        /// <summary>
        /// Sets the text shown in the server drop down.
        /// </summary>
        public string ServerText {
            set {
                this.ServerComboBox.Text = value;
            }
        }
        
        /// <summary>
		/// Constructor, sets up the form.
		/// </summary>
		public ArcClientMain() {
            // IsLoading stays true while the constructor runs. Binding the DataSource below raises
            // SelectedIndexChanged, and ServerComboBox_SelectedIndexChanged returns early on this flag,
            // so no connection is opened while the form is still being built.
            LastRefresh = DateTime.Now;
            IsLoading = true;

            // This must run first, because it creates ServerComboBox and the menu items that the
            // lines below and the handlers use. It also hooks SelectedIndexChanged before the
            // DataSource is bound.
            InitializeComponent();

            // The thread culture is fixed to en-US, so formatting on the UI thread does not follow
            // the user's regional settings. It is set after InitializeComponent, so the designer
            // code still runs under the prior culture.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");

            // A failure to build the object manager or bind the server list is logged as fatal and
            // rethrown: the window does not run without them.
            try {
                // The manager must exist before the binding, because the DataSource comes from its
                // Connects cache.
                this.ArcClientObjMgr = new ArcClientObjMgr();

                this.ServerComboBox.ComboBox.DataSource = this.ArcClientObjMgr.Caches.Connects.List;
                // The drop-down shows the HOST field of each row and uses CONNECTED_ID as its
                // value.
                this.ServerComboBox.ComboBox.DisplayMember = AC.Connected.HOST;
                this.ServerComboBox.ComboBox.ValueMember = AC.Connected.CONNECTED_ID;
            } catch(Exception ex) {
				// Only ex.Message is logged; the bare throw keeps the original stack trace for the
				// caller.
				log.Fatal(ex.Message);
				throw;
			}

            // From here on a change of selection in the server drop down is treated as a user
            // request to connect: once shown, as Mono binds the drop-down again while showing it.
            this.Shown += (s, e) => IsLoading = false;
        }

        /// <summary>
        /// This event is called when the form is first loaded by 
        /// the system.
        /// </summary>
        private void ArcClientMain_Load(object sender, System.EventArgs e) {
            // The bounds that onClosing saved are put back.
            this.Bounds = new Rectangle(Settings.Default.MainFormLocation, Settings.Default.MainFormSize);

            // The check marks are filled from the saved multimedia config, so the toggle handlers
            // flip from the stored values.
            this.announceAllMenuItem.Checked = this.ArcClientObjMgr.Cfg.Multimedia.FullAnnounce;
            this.alertMenuItem.Checked = this.ArcClientObjMgr.Cfg.Multimedia.Alert;

            // A DX window with the configured default filter opens on every start. Passing nulls
            // is harmless because the handler ignores its arguments.
            mnuNewWindowDxQuickStart_Click(null, null);
        }

        /// <summary>
        /// Closes the main application window.
        /// </summary>
        private void mnuFileExit_Click(object sender, EventArgs e) {
            // Close raises FormClosing, so onClosing also saves state and shuts the manager down
            // on this path.
            this.Close();
        }

        /// <summary>
        /// This event is called when a user attempts to close
        /// the main application window.
        /// </summary>
        private void onClosing(object sender, FormClosingEventArgs e) {
            // Save Out the Browsing Window States
            if (this.WindowState == FormWindowState.Normal) {
                // In the normal state the live Location and Size are stored.
                Settings.Default.MainFormLocation = this.Location;
                Settings.Default.MainFormSize = this.Size;
            } else {
                // When the window is minimized or maximized, RestoreBounds holds the normal-state
                // bounds. For example, an 868x487 window maximized to full screen still saves
                // 868x487.
                Settings.Default.MainFormLocation = this.RestoreBounds.Location;
                Settings.Default.MainFormSize = this.RestoreBounds.Size;
            }

            // The bounds are persisted before the grid states and ShutDown, so they are kept even
            // if those later steps throw.
            Settings.Default.Save();

            // Save Out the grid states as needed
            foreach (IDockContent idock in this.Panel.Documents) {
                // Only the DX windows have their grid state saved (their tab text follows the filter).
                if (idock is DxWindow) {
                    ((DxWindow)idock).SaveGridState();
                }
            }

            //clean up things
            this.ArcClientObjMgr.ShutDown();
        }

        /// <summary>
        /// Returns the filter of the dx window, or an empty string
        /// when there is none.
        /// </summary>
        public string GetDxWindowFilter() {
            // When no DX window is open, GetDxWindow returns null and the result is an empty
            // string.
            DxWindow content = GetDxWindow();
            if (content != null) {
                return content.Filter;
            }
            return string.Empty;
        }

        /// <summary>
        /// Finds the dx window among the documents of the dock panel.
        /// </summary>
        private DxWindow GetDxWindow() {
            // Windows are matched by type, and the first match in dock order wins, so with
            // several DX windows only one of them is returned.
            foreach (IDockContent content in this.Panel.Documents) {
                if (content is DxWindow) {
                    return (DxWindow)content;
                }
            }
            return null;
        }

        /// <summary>
        /// Called by the refresh timer, keeps the connection state
        /// up to date and scrolls the windows.
        /// </summary>
        private void refreshTimer_Tick(object sender, EventArgs e) {
            // Any exception is logged and swallowed so it does not escape to the message loop; the
            // next tick, 200 ms later, tries again.
            try {
                // The current drop-down text, whether selected or typed, is handed to Housekeeping
                // on each tick.
                this.ArcClientObjMgr.Housekeeping(this.ServerComboBox.Text);
                // The icon is recomputed from Connected on every tick. The button has no click
                // handler, so it only shows the state.
                this.connectButton.Image = this.ArcClientObjMgr.Connected ? Resources2.GetConnectedImage() : Resources2.GetDisconnectedImage();
                AutoScrollWindows();
            } catch (Exception ex) {
                log.Error(ex.Message);
            }
        }

        /// <summary>
        /// Scrolls the dx, ann and wx windows whose auto scroll
        /// option is checked and whose cache has new data.
        /// </summary>
        private void AutoScrollWindows() {
            // One pass covers all docked documents; each window type checks its own menu switch
            // and its own cache's ScrollNeeded flag.
            foreach (IDockContent content in this.Panel.Documents) {
                if (content is DxWindow) {
                    if (this.autoScrollDxMenuItem.Checked && this.ArcClientObjMgr.Caches.Dx.ScrollNeeded) {
                        ((DxWindow)content).AutoScrollGrid();
                    }
                } else if (content is AnnWindow) {
                    if (this.autoScrollAnnMenuItem.Checked && this.ArcClientObjMgr.Caches.Ann.ScrollNeeded) {
                        ((AnnWindow)content).AutoScrollGrid();
                    }
                } else if (content is WxWindow) {
                    if (this.autoScrollWxMenuItem.Checked && this.ArcClientObjMgr.Caches.Wx.ScrollNeeded) {
                        ((WxWindow)content).AutoScrollGrid();
                    }
                }
            }

            // The flags are cleared after the loop rather than per window, so every open window of
            // one type scrolls on the same tick. They are cleared even when a menu item is
            // unchecked, so switching auto scroll back on does not replay an old scroll.
            this.ArcClientObjMgr.Caches.Dx.ScrollNeeded = false;
            this.ArcClientObjMgr.Caches.Ann.ScrollNeeded = false;
            this.ArcClientObjMgr.Caches.Wx.ScrollNeeded = false;
        }

        /// <summary>
        /// This event is called from the menu option
        /// to show the current version of the client.
        /// </summary>
        private void mnueHelpAbout_Click(object sender, System.EventArgs e) {
            // Init receives the configured call and the long version string with bitness before
            // the modal dialog is shown.
            HelpAboutClient formHelpAbout = new HelpAboutClient();
            formHelpAbout.Init(ArcClientObjMgr.Cfg.Call, UtilsVersion.LongVersionAndBits);
            formHelpAbout.ShowDialog();
        }

		/// <summary>
		/// This event handler is called when the user toggles
		/// auto scrolling of the dx windows.
		/// </summary>
		private void mnuAutoScrollDx_Click(object sender, EventArgs e) {
		    // These menu items do not use CheckOnClick, so each handler flips Checked itself;
		    // AutoScrollWindows reads the new value on the next tick.
		    this.autoScrollDxMenuItem.Checked = !this.autoScrollDxMenuItem.Checked; 
		}

        /// <summary>
        /// This event handler is called when the user toggles
        /// auto scrolling of the announcement windows.
        /// </summary>
        private void mnuAutoScrollAnn_Click(object sender, System.EventArgs e) {
            this.autoScrollAnnMenuItem.Checked = !this.autoScrollAnnMenuItem.Checked;
        }

        /// <summary>
        /// This event handler is called when the user toggles
        /// auto scrolling of the wx windows.
        /// </summary>
        private void mnuAutoScrollWx_Click(object sender, System.EventArgs e) {
            this.autoScrollWxMenuItem.Checked = !this.autoScrollWxMenuItem.Checked;
        }

        /// <summary>
        /// This event is called when the user wants to update
        /// the country file of the client.
        /// </summary>
        private void mnuOptionsUpdateCty_Click(object sender, System.EventArgs e) {
            // The country file URL comes from the config, and the dialog is modal, so the main
            // window waits until it closes.
            Form updateCtyForm = new FrmUpdateCty(ArcClientObjMgr.Cfg.Cty.Url);
            updateCtyForm.ShowDialog();	
        }

        /// <summary>
        /// This event is called when the user wants to change
        /// their options on the client.  
        /// </summary>
        private void mnueOptionsOptions_Click(object sender, System.EventArgs e) {
            Form formOption = new FrmSettings(this.ArcClientObjMgr);
            formOption.ShowDialog();
        }

        /// <summary>
        /// This event is called when the user wants to turn
        /// the alert on or off.
        /// </summary>
        private void mnuAlertsAlert_Click(object sender, System.EventArgs e) {
            // The config flag is toggled first and the check mark is copied from it, so the menu
            // shows the stored value even if the two had drifted apart.
            ArcClientObjMgr.Cfg.Multimedia.Alert = !ArcClientObjMgr.Cfg.Multimedia.Alert;
            this.alertMenuItem.Checked = ArcClientObjMgr.Cfg.Multimedia.Alert;
        }
        
        /// <summary>
        /// This event is called when the user wants to set
        /// their multimedia options.  
        /// </summary>
        private void mnuAlertsMultimedia_Click(object sender, EventArgs e) {
            CfgMultimedia formMm = new CfgMultimedia(ArcClientObjMgr);
            formMm.ShowDialog();
        }

        /// <summary>
        /// This event is called when a user wants to change the
        /// "announce all spots" to the opposite of what it is
        /// currently set to.
        /// </summary>
        private void mnuAlertsAnnounceAll_Click(object sender, EventArgs e) {
            this.ArcClientObjMgr.Cfg.Multimedia.FullAnnounce = !this.ArcClientObjMgr.Cfg.Multimedia.FullAnnounce;
            this.announceAllMenuItem.Checked = this.ArcClientObjMgr.Cfg.Multimedia.FullAnnounce;
        }
        
        /// <summary>
        /// Opens a help file next to the executable: the help path constant is appended to the
        /// assembly folder, and PATH_HELP is passed as the argument.
        /// </summary>
        private void accelerateCwToolStripMenuItem_Click(object sender, EventArgs e) {
            Assembly a = Assembly.GetExecutingAssembly();
            // GetDirectoryName returns the folder without a trailing separator, so the appended
            // constant has to begin with one.
            string sRoot = Path.GetDirectoryName(a.Location); 
            Process.Start(sRoot + ClientUiStrings.ACCELERATE_CW_URL_PATH_HELP, ClientUiStrings.PATH_HELP); 
        }

        private void accelerateCWWebPageToolStripMenuItem_Click(object sender, EventArgs e) {
            // Failures of Process.Start, such as a missing file, are logged rather than shown to
            // the user.
            try {
                Assembly a = Assembly.GetExecutingAssembly();
                string sRoot = Path.GetDirectoryName(a.Location); 
                Process.Start(sRoot + ClientUiStrings.ACCELERATE_CW_URL_PATH);
            } catch (Exception ex) {
                log.Error(ex.Message);
            }
        }

        /// <summary>
        /// Adds a new Window of type Dx to the dock panel
        /// without a filter.
        /// </summary>
        private void mnuNewWindowDxNoFilter_Click(object sender, EventArgs e) {
            // An empty name and an empty filter give a DX window with no filter; if it is the
            // first DX window, GetDxWindowFilter then returns an empty string.
            this.CreateDxWindow(string.Empty, string.Empty);
        }

        /// <summary>
        /// this creates a new Dx window with the default
        /// dx filter applied.
        /// </summary>
        private void mnuNewWindowDxQuickStart_Click(object sender, EventArgs e) {
            this.CreateDxWindow(this.ArcClientObjMgr.Cfg.Filters.Dx.DefaultFilterName, this.ArcClientObjMgr.Cfg.Filters.Dx.DefaultFilter);
        }

        /// <summary>
        /// Creates a new dx window using the specified 
        /// filter name and filter string.
        /// </summary>
        private void CreateDxWindow(string filterName, string filterString) {
			// FilterName and Filter are assigned before DoFormSetup and Show, so the window
			// already holds its filter when it is set up and docked into Panel.
			DxWindow window = new DxWindow();
			window.FilterName = filterName;
			window.Filter = filterString;
            window.DoFormSetup(this.ArcClientObjMgr);
			window.Show(this.Panel);
        }

        /// <summary>
        /// This function is called when the Dx Filter Pick option is selected.
        /// It choose the filter that will be used next.
        /// </summary>
        private void mnuSettingsDxFilterPick_Click(object sender, EventArgs e) {
            // The picker is modal, and only an OK result opens a window, so Cancel or closing the
            // dialog leaves the panel unchanged.
            FilterPicker fp = new FilterPicker(ArcClientObjMgr, FilterType.Direct);
            fp.ShowDialog();
            if (fp.DialogResult == DialogResult.OK) {
                CreateDxWindow(fp.FilterName, fp.Filter);
            }
        }

        /// <summary>
        /// Creates a blank annouce filter
        /// </summary>
        private void mnuNewWindowAnnNoFilter_Click(object sender, EventArgs e) {
            this.CreateAnnWindow(string.Empty, string.Empty);
        }
        
        /// <summary>
        /// Create a new announce window with the default annoucne filter
        /// </summary>
        private void mnuNewWindowAnnQuickStart_Click(object sender, EventArgs e) {
            this.CreateAnnWindow(this.ArcClientObjMgr.Cfg.Filters.Ann.DefaultFilterName, this.ArcClientObjMgr.Cfg.Filters.Ann.DefaultFilter);
        }
        
        /// <summary>
        /// Creates a new announce window using 
        /// the specified filter name and filter string.
        /// </summary>
        private void CreateAnnWindow(string filterName, string filterString) {
            // Same sequence as CreateDxWindow: filter first, then setup with the manager, then
            // docking.
            AnnWindow window = new AnnWindow();
            window.FilterName = filterName;
            window.Filter = filterString;
            window.DoFormSetup(this.ArcClientObjMgr);
            window.Show(this.Panel);
        }

        /// <summary>
        /// This function is called when the Ann Filter Pick option is selected.
        /// It choose the filter that will be used next.
        /// </summary>
        private void mnuSettingsAnnFilterPick_Click(object sender, EventArgs e) {
            // Same pattern as the DX picker, with FilterType.Annotation; an OK result opens an
            // AnnWindow with the chosen filter.
            FilterPicker fp = new FilterPicker(ArcClientObjMgr, FilterType.Annotation);
            fp.ShowDialog();
            if (fp.DialogResult == DialogResult.OK) {
                this.CreateAnnWindow(fp.FilterName, fp.Filter);
            }
		}

        /// <summary>
        /// constructs a new Wx window with the default filter from 
        /// user config.
        /// </summary>
        private void mnuNewWindowWxQuickStart_Click(object sender, EventArgs e) {
            this.CreateWxWindow(this.ArcClientObjMgr.Cfg.Filters.Wx.DefaultFilterName, this.ArcClientObjMgr.Cfg.Filters.Wx.DefaultFilter);
        }
        
        /// <summary>
        /// constructs a new Wx window with a cleared filter.
        /// </summary>
        private void mnuNewWindowWxNoFilter_Click(object sender, EventArgs e) {
            this.CreateWxWindow(string.Empty, string.Empty);
        }

        /// <summary>
        /// Constructs a new Wx window using the specified filter name and filter string
        /// </summary>
        private void CreateWxWindow(string filterName, string filterString) {
            // Same sequence as the DX and announce creators, producing a WxWindow.
            WxWindow window = new WxWindow();
            window.FilterName = filterName;
            window.Filter = filterString;
            window.DoFormSetup(ArcClientObjMgr);
            window.Show(this.Panel);
        }

        /// <summary>
        /// This function is called when the Wx Filter Pick option is selected.
        /// It choose the filter that will be used next.
        /// </summary>
        private void mnuSettingsWxFilterPick_Click(object sender, EventArgs e) {
            // The WX picker passes FilterType.Wildcard; an OK result opens a WxWindow with the
            // chosen name and filter.
            FilterPicker fp = new FilterPicker(ArcClientObjMgr, FilterType.Wildcard);
            fp.ShowDialog();
            if (fp.DialogResult == DialogResult.OK) {
                this.CreateWxWindow(fp.FilterName, fp.Filter);
            }
        }

        /// <summary>
        /// Creates a new WWV display window.
        /// </summary>
        private void mnuNewWindowWwv_Click(object sender, EventArgs e) {
            // WWV windows take no filter; Init receives the manager before Show docks the window.
            WwvWindow wwvWindow = new WwvWindow();
            wwvWindow.Init(this.ArcClientObjMgr);
			wwvWindow.Show(this.Panel);
        }

        private void mnueOptionsDxClusterNetworkStatus_Click(object sender, EventArgs e) {
            // This dialog and the other modal dialogs below each take the shared manager and hand
            // nothing back to this form.
            Form dialog = new DxClusterNetwork(ArcClientObjMgr);
            dialog.ShowDialog();
        }

        private void mnuDxFilterWizard_Click(object sender, EventArgs e) {
            Form dialog = new DxFilterWizard(ArcClientObjMgr);
            dialog.ShowDialog();
        }
        
        /// <summary>
        /// This event is called when the user selects to view help.
        /// It starts the web browser going towards our help page,
        /// which should contain all of the up to date help for
        /// the arc client.
        /// </summary>
        private void OnHelpBrowseUserExperience(object sender, EventArgs e) {
            // SITE_HELP is the program started and the URL path is its argument; any failure is
            // logged, not shown.
            try {
                Process.Start(ClientUiStrings.SITE_HELP, ClientUiStrings.UEXPERIENCE_URL_PATH);
            } catch (Exception ex) {
                log.Error(ex.Message);
            }
        }

        /// <summary>
        /// This event is called when the user selects to view help.
        /// It starts the web browser going towards our help page,
        /// which should contain all of the up to date help for
        /// the arc client.
        /// </summary>
        private void OnHelpBrowseFaq(object sender, EventArgs e) {
            try {
                Process.Start(ClientUiStrings.SITE_HELP, ClientUiStrings.FAQ_URL_PATH);
            } catch (Exception ex) {
                log.Error(ex.Message);
            }
        }

        /// <summary>
        /// This event is called when the user selects to view help.
        /// It starts the web browser going towards our help page,
        /// which should contain all of the up to date help for
        /// the arc client.
        /// </summary>
        private void OnHelpBrowseAdvFeaturesPage(object sender, EventArgs e) {
            // Unlike the FAQ and user experience handlers, the target here is a literal rather
            // than a ClientUiStrings constant.
            try {
                Process.Start("http://www.dxplorer.com/admin/help/extended_mservers.php", "extended_mservers.php");
            } catch (Exception ste) {
                log.Error(ste.Message);
            }
        }

        /// <summary>
        /// The graph dialog is modal, so it has to be closed before the main window takes input
        /// again.
        /// </summary>
        private void spotsPerMinuteGraphApplicationToolStripMenuItem_Click(object sender, EventArgs e) {
            Form dialog = new DxSpotRateGraph(ArcClientObjMgr);
            dialog.ShowDialog();
        }

        private void rawSkimmerSpotsPerMinuteToolStripMenuItem_Click(object sender, EventArgs e) {
            Form dialog = new SkimmerSpotRateGraph(ArcClientObjMgr);
            dialog.ShowDialog();
        }

        /// <summary>
        /// The DX viewer uses FilterType.Direct, the same type the DX picker uses.
        /// </summary>
        private void OnMenu_View_DxFilter(object sender, EventArgs e) {
            FilterViewer clientViewer = new FilterViewer(ArcClientObjMgr, FilterType.Direct);
            clientViewer.ShowDialog();
        }

        private void OnMenu_View_AnnFilter(object sender, EventArgs e) {
            FilterViewer clientViewer = new FilterViewer(ArcClientObjMgr, FilterType.Annotation);
            clientViewer.ShowDialog();
        }

        private void OnMenu_View_WxFilter(object sender, EventArgs e) {
            FilterViewer clientViewer = new FilterViewer(ArcClientObjMgr, FilterType.Wildcard);
            clientViewer.ShowDialog();
        }

        /// <summary>
        /// Opens the spot entry form when the Arx server is connected.
        /// </summary>
        private void mnuSpotEntry_Click(object sender, EventArgs e) {
            // Only the first Arx client is checked. When it is connected the modal form opens and
            // the early return skips the warning; otherwise the message box is the only outcome.
            if (this.ArcClientObjMgr.Io.ArxClients[0].Connected) {
                Form dialog = new SpotEntryForm(ArcClientObjMgr);
                dialog.ShowDialog();
                return;
            }
            MessageBox.Show("Not connected to the Arx server.", "Arc Client", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        /// <summary>
        /// Opens the spot send form when the Arx server is connected.
        /// </summary>
        private void mnuSendSpot_Click(object sender, EventArgs e) {
            if (this.ArcClientObjMgr.Io.ArxClients[0].Connected) {
                // The second argument is true here and false in mnuSendMessage_Click; apart from
                // that the two handlers are the same.
                Form dialog = new SpotSendForm(ArcClientObjMgr, true);
                dialog.ShowDialog();
                return;
            }
            MessageBox.Show("Not connected to the Arx server.", "Arc Client", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        /// <summary>
        /// Opens the spot send form when the Arx server is connected.
        /// </summary>
        private void mnuSendMessage_Click(object sender, EventArgs e) {
            if (this.ArcClientObjMgr.Io.ArxClients[0].Connected) {
                Form dialog = new SpotSendForm(ArcClientObjMgr, false);
                dialog.ShowDialog();
                return;
            }
            MessageBox.Show("Not connected to the Arx server.", "Arc Client", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        /// <summary>
        /// Disables the Accelerate CW Help menu entry.
        /// </summary>
        public void DisableAccelerateCwHelp() {
            // Only the help entry is disabled; the Accelerate CW page item stays enabled.
            this.accelerateCwHelpMenuItem.Enabled = false;
        }

        /// <summary>
        /// Takes over the node call when no call has been set yet.
        /// </summary>
        public void CheckCall(string nodeCall) {
            // The node call replaces the configured call only while it still equals NO_CALL, so a
            // call the user has set is never overwritten.
            if (ArcClientObjMgr.Cfg.Call == ClientUiStrings.NO_CALL) {
                ArcClientObjMgr.Cfg.Call = nodeCall;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // components owns designer components such as RefreshTimer, so disposing it also stops
            // the timer's ticks.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void helpMenuToolStripMenuItem_Click(object sender, EventArgs e) {

        }

        /// <summary>
        /// Opens a telnet session to the local telnet server.
        /// </summary>
        private void mnuTelnetConnectHost_Click(object sender, EventArgs e) {
            try {
                // The configured port is appended after localhost; for example, port 7300 gives
                // the argument "localhost 7300". Failures are shown in a message box rather than
                // logged.
                Process.Start("telnet.exe", "localhost " + ArcClientObjMgr.Cfg.TelnetServer.Port); 
            } catch (Exception ex) {
                MessageBox.Show(ex.Message, ArcClientStrings.CLIENT_DEFAULT_CAPTION); 
            }
        }

        /// <summary>
        /// Called when the user selects a server in the drop down.
        /// </summary>
        private void ServerComboBox_SelectedIndexChanged(object sender, EventArgs e) {
            if (IsLoading) {
                return;
            }
            // With no call configured, connecting is refused with a warning and the selection
            // moves back to index 0.
            if (string.IsNullOrEmpty(ArcClientObjMgr.Cfg.Call)) {
                MessageBox.Show(ArcErrorStrings.CLIENT_CONNECT, ArcClientStrings.CLIENT_ARC, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.ServerComboBox.SelectedIndex = 0;
                return;
            }
            // Any current connection is dropped before the new choice is examined, so choosing
            // NOT_CONNECTED leaves the client disconnected.
            this.ArcClientObjMgr.Io.Disconnect();
            if (this.ServerComboBox.Text == ArcClientStrings.NOT_CONNECTED) {
                return; //you are not trying to connect to anything.
            }
            //connect to the one that was selected in the list.
            ArcClientConnectDat host = (ServerComboBox.SelectedItem as ArcClientConnectDat); 
            // The as-cast yields null when the selected item is not an ArcClientConnectDat, and
            // then nothing connects after the disconnect.
            if (host != null) {
                this.ArcClientObjMgr.Io.Connect(host);
            }
        }

        /// <summary>
        /// Designer layout: builds the dock panel skin, the menu tree and the tool strip, hooks
        /// each menu Click to its handler above, and enables RefreshTimer at 200 ms. The menu and
        /// tool strip share the top panel of ToolStripHost, whose content panel hosts Panel.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            WeifenLuo.WinFormsUI.Docking.DockPanelSkin dockPanelSkin1 = new WeifenLuo.WinFormsUI.Docking.DockPanelSkin();
            WeifenLuo.WinFormsUI.Docking.AutoHideStripSkin autoHideStripSkin1 = new WeifenLuo.WinFormsUI.Docking.AutoHideStripSkin();
            WeifenLuo.WinFormsUI.Docking.DockPanelGradient dockPanelGradient1 = new WeifenLuo.WinFormsUI.Docking.DockPanelGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient1 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.DockPaneStripSkin dockPaneStripSkin1 = new WeifenLuo.WinFormsUI.Docking.DockPaneStripSkin();
            WeifenLuo.WinFormsUI.Docking.DockPaneStripGradient dockPaneStripGradient1 = new WeifenLuo.WinFormsUI.Docking.DockPaneStripGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient2 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.DockPanelGradient dockPanelGradient2 = new WeifenLuo.WinFormsUI.Docking.DockPanelGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient3 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.DockPaneStripToolWindowGradient dockPaneStripToolWindowGradient1 = new WeifenLuo.WinFormsUI.Docking.DockPaneStripToolWindowGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient4 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient5 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.DockPanelGradient dockPanelGradient3 = new WeifenLuo.WinFormsUI.Docking.DockPanelGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient6 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient7 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ArcClientMain));
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.Panel = new WeifenLuo.WinFormsUI.Docking.DockPanel();
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.fileRootMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.exitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.windowsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.clusterMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.networkStatusMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.windowsSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.telnetMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SeparatorOne = new System.Windows.Forms.ToolStripSeparator();
            this.dxWindowMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.dxDefaultMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dxNoFilterMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dxPickMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.annWindowMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.annDefaultMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.annNoFilterMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.annPickMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.wxWindowMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.wxDefaultMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.wxNoFilterMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.wxPickMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.wwvWindowMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.filtersMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.viewDxFilterMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewAnnFilterMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewWxFilterMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SeparatorTwo = new System.Windows.Forms.ToolStripSeparator();
            this.dxFilterWizardMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.autoScrollMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.autoScrollDxMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.autoScrollAnnMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.autoScrollWxMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.spotsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.spotEntryMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.spotSendMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sendMessageMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ratesMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.dxRateMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.skimmerRateMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.alertsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.multimediaMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.alertsSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.announceAllMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.alertMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.updateCtyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.settingsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.accelerateCwPageMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.accelerateCwHelpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.onlineHelpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.linksMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.faqMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.userExperienceMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.aboutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.RefreshTimer = new System.Windows.Forms.Timer(this.components);
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.serverLabel = new System.Windows.Forms.ToolStripLabel();
            this.ServerComboBox = new System.Windows.Forms.ToolStripComboBox();
            this.connectButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripHost = new System.Windows.Forms.ToolStripContainer();
            this.menuStrip.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.ToolStripHost.BottomToolStripPanel.SuspendLayout();
            this.ToolStripHost.ContentPanel.SuspendLayout();
            this.ToolStripHost.TopToolStripPanel.SuspendLayout();
            this.ToolStripHost.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStrip
            // 
            this.statusStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.statusStrip.Location = new System.Drawing.Point(0, 0);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(868, 22);
            this.statusStrip.TabIndex = 1;
            this.statusStrip.Text = "statusStrip";
            // 
            // Panel
            // 
            this.Panel.ActiveAutoHideContent = null;
            this.Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Panel.DockBackColor = System.Drawing.SystemColors.AppWorkspace;
            this.Panel.DockBottomPortion = 150D;
            this.Panel.DockLeftPortion = 200D;
            this.Panel.DockRightPortion = 200D;
            this.Panel.DockTopPortion = 150D;
            this.Panel.DocumentStyle = WeifenLuo.WinFormsUI.Docking.DocumentStyle.DockingWindow;
            this.Panel.Location = new System.Drawing.Point(0, 0);
            this.Panel.Name = "Panel";
            this.Panel.Size = new System.Drawing.Size(868, 438);
            dockPanelGradient1.EndColor = System.Drawing.SystemColors.ControlLight;
            dockPanelGradient1.StartColor = System.Drawing.SystemColors.ControlLight;
            autoHideStripSkin1.DockStripGradient = dockPanelGradient1;
            tabGradient1.EndColor = System.Drawing.SystemColors.Control;
            tabGradient1.StartColor = System.Drawing.SystemColors.Control;
            tabGradient1.TextColor = System.Drawing.SystemColors.ControlDarkDark;
            autoHideStripSkin1.TabGradient = tabGradient1;
            autoHideStripSkin1.TextFont = new System.Drawing.Font("Tahoma", 8.25F);
            dockPanelSkin1.AutoHideStripSkin = autoHideStripSkin1;
            tabGradient2.EndColor = System.Drawing.SystemColors.ControlLightLight;
            tabGradient2.StartColor = System.Drawing.SystemColors.ControlLightLight;
            tabGradient2.TextColor = System.Drawing.SystemColors.ControlText;
            dockPaneStripGradient1.ActiveTabGradient = tabGradient2;
            dockPanelGradient2.EndColor = System.Drawing.SystemColors.Control;
            dockPanelGradient2.StartColor = System.Drawing.SystemColors.Control;
            dockPaneStripGradient1.DockStripGradient = dockPanelGradient2;
            tabGradient3.EndColor = System.Drawing.SystemColors.ControlLight;
            tabGradient3.StartColor = System.Drawing.SystemColors.ControlLight;
            tabGradient3.TextColor = System.Drawing.SystemColors.ControlText;
            dockPaneStripGradient1.InactiveTabGradient = tabGradient3;
            dockPaneStripSkin1.DocumentGradient = dockPaneStripGradient1;
            dockPaneStripSkin1.TextFont = new System.Drawing.Font("Tahoma", 8.25F);
            tabGradient4.EndColor = System.Drawing.SystemColors.ActiveCaption;
            tabGradient4.LinearGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            tabGradient4.StartColor = System.Drawing.SystemColors.GradientActiveCaption;
            tabGradient4.TextColor = System.Drawing.SystemColors.ActiveCaptionText;
            dockPaneStripToolWindowGradient1.ActiveCaptionGradient = tabGradient4;
            tabGradient5.EndColor = System.Drawing.SystemColors.Control;
            tabGradient5.StartColor = System.Drawing.SystemColors.Control;
            tabGradient5.TextColor = System.Drawing.SystemColors.ControlText;
            dockPaneStripToolWindowGradient1.ActiveTabGradient = tabGradient5;
            dockPanelGradient3.EndColor = System.Drawing.SystemColors.ControlLight;
            dockPanelGradient3.StartColor = System.Drawing.SystemColors.ControlLight;
            dockPaneStripToolWindowGradient1.DockStripGradient = dockPanelGradient3;
            tabGradient6.EndColor = System.Drawing.SystemColors.InactiveCaption;
            tabGradient6.LinearGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            tabGradient6.StartColor = System.Drawing.SystemColors.GradientInactiveCaption;
            tabGradient6.TextColor = System.Drawing.SystemColors.InactiveCaptionText;
            dockPaneStripToolWindowGradient1.InactiveCaptionGradient = tabGradient6;
            tabGradient7.EndColor = System.Drawing.Color.Transparent;
            tabGradient7.StartColor = System.Drawing.SystemColors.Control;
            tabGradient7.TextColor = System.Drawing.SystemColors.ControlDarkDark;
            dockPaneStripToolWindowGradient1.InactiveTabGradient = tabGradient7;
            dockPaneStripSkin1.ToolWindowGradient = dockPaneStripToolWindowGradient1;
            dockPanelSkin1.DockPaneStripSkin = dockPaneStripSkin1;
            this.Panel.Skin = dockPanelSkin1;
            this.Panel.TabIndex = 2;
            // 
            // menuStrip
            // 
            this.menuStrip.Dock = System.Windows.Forms.DockStyle.None;
            // Mono's tool-strip panel keeps one row and drops a gripped strip's last item, so the
            // menu sits beside the tool strip without a grip.
            this.menuStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileRootMenu,
            this.windowsMenu,
            this.filtersMenu,
            this.autoScrollMenu,
            this.spotsMenu,
            this.ratesMenu,
            this.alertsMenu,
            this.optionsMenu,
            this.helpMenu});
            this.menuStrip.Location = new System.Drawing.Point(186, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(539, 24);
            this.menuStrip.Stretch = false;
            this.menuStrip.TabIndex = 4;
            this.menuStrip.Text = "menuStrip";
            // 
            // fileRootMenu
            // 
            this.fileRootMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exitMenuItem});
            this.fileRootMenu.Name = "fileRootMenu";
            this.fileRootMenu.Size = new System.Drawing.Size(35, 20);
            this.fileRootMenu.Text = "&File";
            // 
            // exitMenuItem
            // 
            this.exitMenuItem.Name = "exitMenuItem";
            this.exitMenuItem.Size = new System.Drawing.Size(103, 22);
            this.exitMenuItem.Text = "E&xit";
            this.exitMenuItem.Click += new System.EventHandler(this.mnuFileExit_Click);
            // 
            // windowsMenu
            // 
            this.windowsMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.clusterMenu,
            this.windowsSeparator,
            this.telnetMenuItem,
            this.SeparatorOne,
            this.dxWindowMenu,
            this.annWindowMenu,
            this.wxWindowMenu,
            this.wwvWindowMenuItem});
            this.windowsMenu.Name = "windowsMenu";
            this.windowsMenu.Size = new System.Drawing.Size(41, 20);
            this.windowsMenu.Text = "&Windows";
            // 
            // clusterMenu
            // 
            this.clusterMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.networkStatusMenuItem});
            this.clusterMenu.Name = "clusterMenu";
            this.clusterMenu.Size = new System.Drawing.Size(178, 22);
            this.clusterMenu.Text = "Cluster";
            // 
            // networkStatusMenuItem
            // 
            this.networkStatusMenuItem.Name = "networkStatusMenuItem";
            this.networkStatusMenuItem.Size = new System.Drawing.Size(140, 22);
            this.networkStatusMenuItem.Text = "Network Status";
            this.networkStatusMenuItem.Click += new System.EventHandler(this.mnueOptionsDxClusterNetworkStatus_Click);
            // 
            // windowsSeparator
            // 
            this.windowsSeparator.Name = "windowsSeparator";
            this.windowsSeparator.Size = new System.Drawing.Size(175, 6);
            // 
            // telnetMenuItem
            // 
            this.telnetMenuItem.Name = "telnetMenuItem";
            this.telnetMenuItem.Size = new System.Drawing.Size(178, 22);
            this.telnetMenuItem.Text = "Telnet Session";
            this.telnetMenuItem.Click += new System.EventHandler(this.mnuTelnetConnectHost_Click);
            // 
            // SeparatorOne
            // 
            this.SeparatorOne.Name = "SeparatorOne";
            this.SeparatorOne.Size = new System.Drawing.Size(175, 6);
            // 
            // dxWindowMenu
            // 
            this.dxWindowMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dxDefaultMenuItem,
            this.dxNoFilterMenuItem,
            this.dxPickMenuItem});
            this.dxWindowMenu.Name = "dxWindowMenu";
            this.dxWindowMenu.Size = new System.Drawing.Size(178, 22);
            this.dxWindowMenu.Text = "DX Window";
            // 
            // dxDefaultMenuItem
            // 
            this.dxDefaultMenuItem.Name = "dxDefaultMenuItem";
            this.dxDefaultMenuItem.Size = new System.Drawing.Size(147, 22);
            this.dxDefaultMenuItem.Text = "Default Filter";
            this.dxDefaultMenuItem.Click += new System.EventHandler(this.mnuNewWindowDxQuickStart_Click);
            // 
            // dxNoFilterMenuItem
            // 
            this.dxNoFilterMenuItem.Name = "dxNoFilterMenuItem";
            this.dxNoFilterMenuItem.Size = new System.Drawing.Size(147, 22);
            this.dxNoFilterMenuItem.Text = "No Filter";
            this.dxNoFilterMenuItem.Click += new System.EventHandler(this.mnuNewWindowDxNoFilter_Click);
            // 
            // dxPickMenuItem
            // 
            this.dxPickMenuItem.Name = "dxPickMenuItem";
            this.dxPickMenuItem.Size = new System.Drawing.Size(147, 22);
            this.dxPickMenuItem.Text = "Pick Filter...";
            this.dxPickMenuItem.Click += new System.EventHandler(this.mnuSettingsDxFilterPick_Click);
            // 
            // annWindowMenu
            // 
            this.annWindowMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.annDefaultMenuItem,
            this.annNoFilterMenuItem,
            this.annPickMenuItem});
            this.annWindowMenu.Name = "annWindowMenu";
            this.annWindowMenu.Size = new System.Drawing.Size(178, 22);
            this.annWindowMenu.Text = "Announce Window";
            // 
            // annDefaultMenuItem
            // 
            this.annDefaultMenuItem.Name = "annDefaultMenuItem";
            this.annDefaultMenuItem.Size = new System.Drawing.Size(147, 22);
            this.annDefaultMenuItem.Text = "Default Filter";
            this.annDefaultMenuItem.Click += new System.EventHandler(this.mnuNewWindowAnnQuickStart_Click);
            // 
            // annNoFilterMenuItem
            // 
            this.annNoFilterMenuItem.Name = "annNoFilterMenuItem";
            this.annNoFilterMenuItem.Size = new System.Drawing.Size(147, 22);
            this.annNoFilterMenuItem.Text = "No Filter";
            this.annNoFilterMenuItem.Click += new System.EventHandler(this.mnuNewWindowAnnNoFilter_Click);
            // 
            // annPickMenuItem
            // 
            this.annPickMenuItem.Name = "annPickMenuItem";
            this.annPickMenuItem.Size = new System.Drawing.Size(147, 22);
            this.annPickMenuItem.Text = "Pick Filter...";
            this.annPickMenuItem.Click += new System.EventHandler(this.mnuSettingsAnnFilterPick_Click);
            // 
            // wxWindowMenu
            // 
            this.wxWindowMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.wxDefaultMenuItem,
            this.wxNoFilterMenuItem,
            this.wxPickMenuItem});
            this.wxWindowMenu.Name = "wxWindowMenu";
            this.wxWindowMenu.Size = new System.Drawing.Size(178, 22);
            this.wxWindowMenu.Text = "WX Window";
            // 
            // wxDefaultMenuItem
            // 
            this.wxDefaultMenuItem.Name = "wxDefaultMenuItem";
            this.wxDefaultMenuItem.Size = new System.Drawing.Size(147, 22);
            this.wxDefaultMenuItem.Text = "Default Filter";
            this.wxDefaultMenuItem.Click += new System.EventHandler(this.mnuNewWindowWxQuickStart_Click);
            // 
            // wxNoFilterMenuItem
            // 
            this.wxNoFilterMenuItem.Name = "wxNoFilterMenuItem";
            this.wxNoFilterMenuItem.Size = new System.Drawing.Size(147, 22);
            this.wxNoFilterMenuItem.Text = "No Filter";
            this.wxNoFilterMenuItem.Click += new System.EventHandler(this.mnuNewWindowWxNoFilter_Click);
            // 
            // wxPickMenuItem
            // 
            this.wxPickMenuItem.Name = "wxPickMenuItem";
            this.wxPickMenuItem.Size = new System.Drawing.Size(147, 22);
            this.wxPickMenuItem.Text = "Pick Filter...";
            this.wxPickMenuItem.Click += new System.EventHandler(this.mnuSettingsWxFilterPick_Click);
            // 
            // wwvWindowMenuItem
            // 
            this.wwvWindowMenuItem.Name = "wwvWindowMenuItem";
            this.wwvWindowMenuItem.Size = new System.Drawing.Size(178, 22);
            this.wwvWindowMenuItem.Text = "WWV Window";
            this.wwvWindowMenuItem.Click += new System.EventHandler(this.mnuNewWindowWwv_Click);
            // 
            // filtersMenu
            // 
            this.filtersMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.viewDxFilterMenuItem,
            this.viewAnnFilterMenuItem,
            this.viewWxFilterMenuItem,
            this.SeparatorTwo,
            this.dxFilterWizardMenuItem});
            this.filtersMenu.Name = "filtersMenu";
            this.filtersMenu.Size = new System.Drawing.Size(48, 20);
            this.filtersMenu.Text = "F&ilters";
            // 
            // viewDxFilterMenuItem
            // 
            this.viewDxFilterMenuItem.Name = "viewDxFilterMenuItem";
            this.viewDxFilterMenuItem.Size = new System.Drawing.Size(195, 22);
            this.viewDxFilterMenuItem.Text = "View DX Filter";
            this.viewDxFilterMenuItem.Click += new System.EventHandler(this.OnMenu_View_DxFilter);
            // 
            // viewAnnFilterMenuItem
            // 
            this.viewAnnFilterMenuItem.Name = "viewAnnFilterMenuItem";
            this.viewAnnFilterMenuItem.Size = new System.Drawing.Size(195, 22);
            this.viewAnnFilterMenuItem.Text = "View Announce Filter";
            this.viewAnnFilterMenuItem.Click += new System.EventHandler(this.OnMenu_View_AnnFilter);
            // 
            // viewWxFilterMenuItem
            // 
            this.viewWxFilterMenuItem.Name = "viewWxFilterMenuItem";
            this.viewWxFilterMenuItem.Size = new System.Drawing.Size(195, 22);
            this.viewWxFilterMenuItem.Text = "View WX Filter";
            this.viewWxFilterMenuItem.Click += new System.EventHandler(this.OnMenu_View_WxFilter);
            // 
            // SeparatorTwo
            // 
            this.SeparatorTwo.Name = "SeparatorTwo";
            this.SeparatorTwo.Size = new System.Drawing.Size(192, 6);
            // 
            // dxFilterWizardMenuItem
            // 
            this.dxFilterWizardMenuItem.Name = "dxFilterWizardMenuItem";
            this.dxFilterWizardMenuItem.Size = new System.Drawing.Size(195, 22);
            this.dxFilterWizardMenuItem.Text = "DX Filter Wizard...";
            this.dxFilterWizardMenuItem.Click += new System.EventHandler(this.mnuDxFilterWizard_Click);
            // 
            // autoScrollMenu
            // 
            this.autoScrollMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.autoScrollDxMenuItem,
            this.autoScrollAnnMenuItem,
            this.autoScrollWxMenuItem});
            this.autoScrollMenu.Name = "autoScrollMenu";
            this.autoScrollMenu.Size = new System.Drawing.Size(71, 20);
            this.autoScrollMenu.Text = "&Auto Scroll";
            // 
            // autoScrollDxMenuItem
            // 
            this.autoScrollDxMenuItem.Checked = true;
            this.autoScrollDxMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.autoScrollDxMenuItem.Name = "autoScrollDxMenuItem";
            this.autoScrollDxMenuItem.Size = new System.Drawing.Size(138, 22);
            this.autoScrollDxMenuItem.Text = "DX";
            this.autoScrollDxMenuItem.Click += new System.EventHandler(this.mnuAutoScrollDx_Click);
            // 
            // autoScrollAnnMenuItem
            // 
            this.autoScrollAnnMenuItem.Checked = true;
            this.autoScrollAnnMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.autoScrollAnnMenuItem.Name = "autoScrollAnnMenuItem";
            this.autoScrollAnnMenuItem.Size = new System.Drawing.Size(138, 22);
            this.autoScrollAnnMenuItem.Text = "Announce";
            this.autoScrollAnnMenuItem.Click += new System.EventHandler(this.mnuAutoScrollAnn_Click);
            // 
            // autoScrollWxMenuItem
            // 
            this.autoScrollWxMenuItem.Checked = true;
            this.autoScrollWxMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.autoScrollWxMenuItem.Name = "autoScrollWxMenuItem";
            this.autoScrollWxMenuItem.Size = new System.Drawing.Size(138, 22);
            this.autoScrollWxMenuItem.Text = "WX";
            this.autoScrollWxMenuItem.Click += new System.EventHandler(this.mnuAutoScrollWx_Click);
            // 
            // spotsMenu
            // 
            this.spotsMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.spotEntryMenuItem,
            this.spotSendMenuItem,
            this.sendMessageMenuItem});
            this.spotsMenu.Name = "spotsMenu";
            this.spotsMenu.Size = new System.Drawing.Size(41, 20);
            this.spotsMenu.Text = "&Spots";
            // 
            // spotEntryMenuItem
            // 
            this.spotEntryMenuItem.Name = "spotEntryMenuItem";
            this.spotEntryMenuItem.Size = new System.Drawing.Size(152, 22);
            this.spotEntryMenuItem.Text = "Spot Entry...";
            this.spotEntryMenuItem.Click += new System.EventHandler(this.mnuSpotEntry_Click);
            // 
            // spotSendMenuItem
            // 
            this.spotSendMenuItem.Name = "spotSendMenuItem";
            this.spotSendMenuItem.Size = new System.Drawing.Size(152, 22);
            this.spotSendMenuItem.Text = "Send Spot...";
            this.spotSendMenuItem.Click += new System.EventHandler(this.mnuSendSpot_Click);
            // 
            // sendMessageMenuItem
            // 
            this.sendMessageMenuItem.Name = "sendMessageMenuItem";
            this.sendMessageMenuItem.Size = new System.Drawing.Size(152, 22);
            this.sendMessageMenuItem.Text = "Send Message...";
            this.sendMessageMenuItem.Click += new System.EventHandler(this.mnuSendMessage_Click);
            // 
            // ratesMenu
            // 
            this.ratesMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dxRateMenuItem,
            this.skimmerRateMenuItem});
            this.ratesMenu.Name = "ratesMenu";
            this.ratesMenu.Size = new System.Drawing.Size(48, 20);
            this.ratesMenu.Text = "&Rates";
            // 
            // dxRateMenuItem
            // 
            this.dxRateMenuItem.Name = "dxRateMenuItem";
            this.dxRateMenuItem.Size = new System.Drawing.Size(180, 22);
            this.dxRateMenuItem.Text = "DX Spots per Minute";
            this.dxRateMenuItem.Click += new System.EventHandler(this.spotsPerMinuteGraphApplicationToolStripMenuItem_Click);
            // 
            // skimmerRateMenuItem
            // 
            this.skimmerRateMenuItem.Name = "skimmerRateMenuItem";
            this.skimmerRateMenuItem.Size = new System.Drawing.Size(180, 22);
            this.skimmerRateMenuItem.Text = "Skimmer Spots per Minute";
            this.skimmerRateMenuItem.Click += new System.EventHandler(this.rawSkimmerSpotsPerMinuteToolStripMenuItem_Click);
            // 
            // alertsMenu
            // 
            this.alertsMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.multimediaMenuItem,
            this.alertsSeparator,
            this.announceAllMenuItem,
            this.alertMenuItem});
            this.alertsMenu.Name = "alertsMenu";
            this.alertsMenu.Size = new System.Drawing.Size(69, 20);
            this.alertsMenu.Text = "A&lerts";
            // 
            // multimediaMenuItem
            // 
            this.multimediaMenuItem.Name = "multimediaMenuItem";
            this.multimediaMenuItem.Size = new System.Drawing.Size(152, 22);
            this.multimediaMenuItem.Text = "Multimedia...";
            this.multimediaMenuItem.Click += new System.EventHandler(this.mnuAlertsMultimedia_Click);
            // 
            // alertsSeparator
            // 
            this.alertsSeparator.Name = "alertsSeparator";
            this.alertsSeparator.Size = new System.Drawing.Size(149, 6);
            // 
            // announceAllMenuItem
            // 
            this.announceAllMenuItem.Name = "announceAllMenuItem";
            this.announceAllMenuItem.Size = new System.Drawing.Size(152, 22);
            this.announceAllMenuItem.Text = "Announce All";
            this.announceAllMenuItem.Click += new System.EventHandler(this.mnuAlertsAnnounceAll_Click);
            // 
            // alertMenuItem
            // 
            this.alertMenuItem.Name = "alertMenuItem";
            this.alertMenuItem.Size = new System.Drawing.Size(152, 22);
            this.alertMenuItem.Text = "Alert";
            this.alertMenuItem.Click += new System.EventHandler(this.mnuAlertsAlert_Click);
            // 
            // optionsMenu
            // 
            this.optionsMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.updateCtyMenuItem,
            this.optionsSeparator,
            this.settingsMenuItem});
            this.optionsMenu.Name = "optionsMenu";
            this.optionsMenu.Size = new System.Drawing.Size(44, 20);
            this.optionsMenu.Text = "&Options";
            // 
            // updateCtyMenuItem
            // 
            this.updateCtyMenuItem.Name = "updateCtyMenuItem";
            this.updateCtyMenuItem.Size = new System.Drawing.Size(185, 22);
            this.updateCtyMenuItem.Text = "Update Country File...";
            this.updateCtyMenuItem.Click += new System.EventHandler(this.mnuOptionsUpdateCty_Click);
            // 
            // optionsSeparator
            // 
            this.optionsSeparator.Name = "optionsSeparator";
            this.optionsSeparator.Size = new System.Drawing.Size(182, 6);
            // 
            // settingsMenuItem
            // 
            this.settingsMenuItem.Name = "settingsMenuItem";
            this.settingsMenuItem.Size = new System.Drawing.Size(185, 22);
            this.settingsMenuItem.Text = "Settings...";
            this.settingsMenuItem.Click += new System.EventHandler(this.mnueOptionsOptions_Click);
            // 
            // helpMenu
            // 
            this.helpMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.accelerateCwPageMenuItem,
            this.helpSeparator1,
            this.accelerateCwHelpMenuItem,
            this.helpSeparator2,
            this.onlineHelpMenuItem,
            this.helpSeparator3,
            this.linksMenu,
            this.helpSeparator4,
            this.aboutMenuItem});
            this.helpMenu.Name = "helpMenu";
            this.helpMenu.Size = new System.Drawing.Size(40, 20);
            this.helpMenu.Text = "&Help";
            this.helpMenu.Click += new System.EventHandler(this.helpMenuToolStripMenuItem_Click);
            // 
            // accelerateCwPageMenuItem
            // 
            this.accelerateCwPageMenuItem.Name = "accelerateCwPageMenuItem";
            this.accelerateCwPageMenuItem.Size = new System.Drawing.Size(156, 22);
            this.accelerateCwPageMenuItem.Text = "Accelerate CW Page";
            this.accelerateCwPageMenuItem.Click += new System.EventHandler(this.accelerateCWWebPageToolStripMenuItem_Click);
            // 
            // helpSeparator1
            // 
            this.helpSeparator1.Name = "helpSeparator1";
            this.helpSeparator1.Size = new System.Drawing.Size(153, 6);
            // 
            // accelerateCwHelpMenuItem
            // 
            this.accelerateCwHelpMenuItem.Name = "accelerateCwHelpMenuItem";
            this.accelerateCwHelpMenuItem.Size = new System.Drawing.Size(156, 22);
            this.accelerateCwHelpMenuItem.Text = "Accelerate CW Help";
            this.accelerateCwHelpMenuItem.Click += new System.EventHandler(this.accelerateCwToolStripMenuItem_Click);
            // 
            // helpSeparator2
            // 
            this.helpSeparator2.Name = "helpSeparator2";
            this.helpSeparator2.Size = new System.Drawing.Size(153, 6);
            // 
            // onlineHelpMenuItem
            // 
            this.onlineHelpMenuItem.Name = "onlineHelpMenuItem";
            this.onlineHelpMenuItem.Size = new System.Drawing.Size(156, 22);
            this.onlineHelpMenuItem.Text = "Advanced Features";
            this.onlineHelpMenuItem.Click += new System.EventHandler(this.OnHelpBrowseAdvFeaturesPage);
            // 
            // helpSeparator3
            // 
            this.helpSeparator3.Name = "helpSeparator3";
            this.helpSeparator3.Size = new System.Drawing.Size(153, 6);
            // 
            // linksMenu
            // 
            this.linksMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.faqMenuItem,
            this.userExperienceMenuItem});
            this.linksMenu.Name = "linksMenu";
            this.linksMenu.Size = new System.Drawing.Size(156, 22);
            this.linksMenu.Text = "Links";
            // 
            // faqMenuItem
            // 
            this.faqMenuItem.Name = "faqMenuItem";
            this.faqMenuItem.Size = new System.Drawing.Size(178, 22);
            this.faqMenuItem.Text = "FAQ";
            this.faqMenuItem.Click += new System.EventHandler(this.OnHelpBrowseFaq);
            // 
            // userExperienceMenuItem
            // 
            this.userExperienceMenuItem.Name = "userExperienceMenuItem";
            this.userExperienceMenuItem.Size = new System.Drawing.Size(178, 22);
            this.userExperienceMenuItem.Text = "User Experience";
            this.userExperienceMenuItem.Click += new System.EventHandler(this.OnHelpBrowseUserExperience);
            // 
            // helpSeparator4
            // 
            this.helpSeparator4.Name = "helpSeparator4";
            this.helpSeparator4.Size = new System.Drawing.Size(153, 6);
            // 
            // aboutMenuItem
            // 
            this.aboutMenuItem.Name = "aboutMenuItem";
            this.aboutMenuItem.Size = new System.Drawing.Size(156, 22);
            this.aboutMenuItem.Text = "About...";
            this.aboutMenuItem.Click += new System.EventHandler(this.mnueHelpAbout_Click);
            // 
            // RefreshTimer
            // 
            this.RefreshTimer.Enabled = true;
            this.RefreshTimer.Interval = 200;
            this.RefreshTimer.Tick += new System.EventHandler(this.refreshTimer_Tick);
            // 
            // toolStrip
            // 
            this.toolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.serverLabel,
            this.ServerComboBox,
            this.connectButton,
            this.toolStripSeparator});
            this.toolStrip.Location = new System.Drawing.Point(3, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(180, 25);
            this.toolStrip.TabIndex = 12;
            this.toolStrip.Text = "toolStrip";
            // 
            // serverLabel
            // 
            this.serverLabel.Name = "serverLabel";
            this.serverLabel.Size = new System.Drawing.Size(47, 22);
            this.serverLabel.Text = "Server:";
            // 
            // ServerComboBox
            // 
            this.ServerComboBox.Name = "ServerComboBox";
            this.ServerComboBox.Size = new System.Drawing.Size(92, 25);
            this.ServerComboBox.SelectedIndexChanged += new System.EventHandler(this.ServerComboBox_SelectedIndexChanged);
            // 
            // connectButton
            // 
            this.connectButton.CheckOnClick = true;
            this.connectButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.connectButton.Image = Resources2.GetDisconnectedImage();
            this.connectButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.connectButton.Name = "connectButton";
            this.connectButton.Size = new System.Drawing.Size(23, 22);
            this.connectButton.Text = "Connection State";
            // 
            // toolStripSeparator
            // 
            this.toolStripSeparator.Name = "toolStripSeparator";
            this.toolStripSeparator.Size = new System.Drawing.Size(6, 25);
            // 
            // ToolStripHost
            // 
            // 
            // ToolStripHost.BottomToolStripPanel
            // 
            this.ToolStripHost.BottomToolStripPanel.Controls.Add(this.statusStrip);
            this.ToolStripHost.BottomToolStripPanelVisible = false;
            // 
            // ToolStripHost.ContentPanel
            // 
            this.ToolStripHost.ContentPanel.AutoScroll = true;
            this.ToolStripHost.ContentPanel.Controls.Add(this.Panel);
            this.ToolStripHost.ContentPanel.Size = new System.Drawing.Size(868, 438);
            this.ToolStripHost.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ToolStripHost.LeftToolStripPanelVisible = false;
            this.ToolStripHost.Location = new System.Drawing.Point(0, 0);
            this.ToolStripHost.Name = "ToolStripHost";
            this.ToolStripHost.RightToolStripPanelVisible = false;
            this.ToolStripHost.Size = new System.Drawing.Size(868, 487);
            this.ToolStripHost.TabIndex = 13;
            this.ToolStripHost.Text = "ToolStripHost";
            // 
            // ToolStripHost.TopToolStripPanel
            // 
            this.ToolStripHost.TopToolStripPanel.Controls.Add(this.toolStrip);
            this.ToolStripHost.TopToolStripPanel.Controls.Add(this.menuStrip);
            // 
            // ArcClientMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(868, 487);
            this.Controls.Add(this.ToolStripHost);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip;
            this.Name = "ArcClientMain";
            this.Text = "Arc Client";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.onClosing);
            this.Load += new System.EventHandler(this.ArcClientMain_Load);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ToolStripHost.BottomToolStripPanel.ResumeLayout(false);
            this.ToolStripHost.BottomToolStripPanel.PerformLayout();
            this.ToolStripHost.ContentPanel.ResumeLayout(false);
            this.ToolStripHost.TopToolStripPanel.ResumeLayout(false);
            this.ToolStripHost.TopToolStripPanel.PerformLayout();
            this.ToolStripHost.ResumeLayout(false);
            this.ToolStripHost.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
