namespace App.Spots
{
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using System.Configuration;
	using System.Drawing;
	using System.Globalization;
	using System.IO;
	using System.Resources;
	using System.Runtime.CompilerServices;
	using System.Security;
	using System.Windows.Forms;
	using WeifenLuo.WinFormsUI.Docking;
	using ArcClientEngine.ArcCfg;
	using ArcClientEngine.ArcForms;
	using ArcClientEngine.ArcObjs;

	/// <summary>
	/// A strongly-typed resource class, for looking up localized strings, etc.
	/// </summary>
	[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
	internal sealed class Resources2
	{
		internal sealed class DownloadFormState
		{
			internal IContainer components;
			internal string url;

			internal DownloadFormState()
			{
			}
		}

		private static ResourceManager resourceMan;

		private static CultureInfo resourceCulture;

		[SecuritySafeCritical]
		static Resources2()
		{
			ResourceBootstrap.RegisterResourceResolver();
		}

		internal Resources2()
		{
		}

		/// <summary>
		/// Returns the cached ResourceManager instance used by this class.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static ResourceManager ResourceManager
		{
			get
			{
				if (resourceMan == null)
				{
					resourceMan = new ResourceManager("App.Spots.Resources2", typeof(Resources2).Assembly);
				}
				return resourceMan;
			}
		}

		/// <summary>
		/// Overrides the current thread's CurrentUICulture property for all
		/// resource lookups using this strongly typed resource class.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static CultureInfo Culture
		{
			get
			{
				return resourceCulture;
			}
			set
			{
				resourceCulture = value;
			}
		}

		[SpecialName]
		internal static Bitmap GetConnectedImage()
		{
			object resource = ArcClientUi.ArcForms.DxFilterWizard.GetResourceObject<ResourceManager, CultureInfo, string>(ResourceManager, ArcClientUi.DxFilterWizardSupport.DecodeString(1471850215, 18, 3), resourceCulture, 899, '\u03A1');
			return (Bitmap)resource;
		}

		[SpecialName]
		internal static Bitmap GetDisconnectedImage()
		{
			object resource = ArcClientUi.ArcForms.DxFilterWizard.GetResourceObject<ResourceManager, CultureInfo, string>(ResourceManager, ArcClientUi.DxFilterWizardSupport.DecodeString(1471850288, 9, 5), resourceCulture, 977, '\u03F3');
			return (Bitmap)resource;
		}

		[SecuritySafeCritical]
		internal static ClientCfg GetClientCfg<T0>(T0 objMgr, int key1, int key2) where T0 : ArcClientObjMgr
		{
			return objMgr.Cfg;
		}

		[SecuritySafeCritical]
		internal static void SetControlTextAndName<T0, T1>(T1 control, T0 value, int key, char selector) where T0 : class where T1 : Control
		{
			switch ((selector ^ key) - 57)
			{
				case 0:
					control.Text = (string)(object)value;
					break;
				case 1:
					control.Name = (string)(object)value;
					break;
			}
		}

		[SecuritySafeCritical]
		internal static void ApplyControlState<T0>(T0 control, bool value, short key, char selector) where T0 : Control
		{
			switch ((key ^ selector) - 10)
			{
				case 0:
					control.AutoSize = value;
					break;
				case 1:
					control.Enabled = value;
					break;
			}
		}

		[SecuritySafeCritical]
		internal static UserInfo GetUserInfo<T0>(T0 cfg, char key1, short key2) where T0 : ClientCfg
		{
			return cfg.Info;
		}

		[SecuritySafeCritical]
		internal static void WriteBytes<T0>(T0 stream, byte[] buffer, int offset, int count, int key1, char key2) where T0 : Stream
		{
			stream.Write(buffer, offset, count);
		}

		[SecuritySafeCritical]
		internal static Control.ControlCollection GetControls<T0>(T0 control, char key1, short key2) where T0 : Control
		{
			return control.Controls;
		}

		[SecuritySafeCritical]
		internal static void SetSettingValue<T0, T1, T2>(T0 settings, T2 name, T1 value, int key1, short key2) where T0 : SettingsBase where T2 : class
		{
			settings[(string)(object)name] = value;
		}

		[SecuritySafeCritical]
		internal static ArcClientObjMgr GetObjMgrInstance(short key1, short key2)
		{
			return ArcClientObjMgr.Instance;
		}

		[SecuritySafeCritical]
		internal static void SetComboDataSource<T0, T1>(T0 comboBox, T1 dataSource, char key1, char key2) where T0 : ComboBox
		{
			comboBox.DataSource = dataSource;
		}

		[SecuritySafeCritical]
		internal static void SaveSettings<T0>(T0 settings, short key1, short key2) where T0 : SettingsBase
		{
			settings.Save();
		}

		[SecuritySafeCritical]
		internal static string GetTabText<T0>(T0 handler, short key1, short key2) where T0 : DockContentHandler
		{
			return handler.TabText;
		}

		[SecuritySafeCritical]
		internal static bool GetChecked<T0>(T0 menuItem, char key1, short key2) where T0 : ToolStripMenuItem
		{
			return menuItem.Checked;
		}

		[SecuritySafeCritical]
		internal static void AutoScrollDxWindow<T0>(T0 window, char key1, short key2) where T0 : DxWindow
		{
			window.AutoScrollGrid();
		}

		[SecuritySafeCritical]
		internal static ClientCty GetCty<T0>(T0 cfg, short key1, int key2) where T0 : ClientCfg
		{
			return cfg.Cty;
		}

		[SecuritySafeCritical]
		internal static string GetUrl<T0>(T0 cty, char key1, int key2) where T0 : ClientCty
		{
			return cty.Url;
		}

		[SecuritySafeCritical]
		internal static void InitAnnWindow<T0, T1>(T1 window, T0 objMgr, int key1, char key2) where T0 : ArcClientObjMgr where T1 : AnnWindow
		{
			window.Init(objMgr);
		}

		[SecuritySafeCritical]
		internal static void SetWindowFilter<T0, T1>(T0 window, T1 value, char key, int selector) where T0 : WxWindow where T1 : class
		{
			switch ((selector ^ key) - 30)
			{
				case 0:
					window.FilterName = (string)(object)value;
					break;
				case 1:
					window.Filter = (string)(object)value;
					break;
			}
		}

		[SecuritySafeCritical]
		internal static ToolStripPanel GetToolStripPanel<T0>(T0 container, int key, int selector) where T0 : ToolStripContainer
		{
			switch ((key ^ selector) - 80)
			{
				case 0:
					return container.BottomToolStripPanel;
				case 1:
					return container.TopToolStripPanel;
				default:
					return null;
			}
		}

		[SecuritySafeCritical]
		internal static ToolStripContentPanel GetContentPanel<T0>(T0 container, short key1, int key2) where T0 : ToolStripContainer
		{
			return container.ContentPanel;
		}

		[SecuritySafeCritical]
		internal static void SetGradientColors<T0>(T0 gradient, Color color, int key, int selector) where T0 : DockPanelGradient
		{
			switch ((key ^ selector) - 18)
			{
				case 0:
					gradient.EndColor = color;
					break;
				case 1:
					gradient.StartColor = color;
					break;
			}
		}

		[SecuritySafeCritical]
		internal static void SetCaptionGradients<T0, T1>(T1 toolWindowGradient, T0 gradient, short key, short selector) where T0 : TabGradient where T1 : DockPaneStripToolWindowGradient
		{
			switch ((selector ^ key) - 27)
			{
				case 0:
					toolWindowGradient.ActiveCaptionGradient = gradient;
					break;
				case 1:
					toolWindowGradient.InactiveCaptionGradient = gradient;
					break;
			}
		}

		[SecuritySafeCritical]
		internal static void SetToolWindowGradient<T0, T1>(T0 skin, T1 gradient, char key1, int key2) where T0 : DockPaneStripSkin where T1 : DockPaneStripToolWindowGradient
		{
			skin.ToolWindowGradient = gradient;
		}

		[SecuritySafeCritical]
		internal static void SetSkin<T0, T1>(T1 dockPanel, T0 skin, int key1, char key2) where T0 : DockPanelSkin where T1 : DockPanel
		{
			dockPanel.Skin = skin;
		}
	}
}
