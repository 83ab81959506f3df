/*
 * Holds the state of one client connection and turns its input lines into a login step or a
 * command. Callsign, login flag, object manager and the Dx and Ann filters live in a shared
 * SessionState object, while the Wx filter and session name are plain fields. Before login, each
 * input is cleaned and checked as a callsign. On success the session sends a file line by line
 * with placeholders filled in, then a prompt. After login, input goes to the object manager's
 * command handler. IoClient is never set by the constructor, so it must be assigned before
 * anything is sent.
 */
using System;
using System.IO;
using System.Reflection;

namespace Alerts
{
	internal sealed class SessionHandler
	{
		/// <summary>
		/// Set once in the static constructor; SendFile uses it to record exceptions.
		/// </summary>
		private static readonly log4net.ILog log;
		private string wxFilter;
		private string name;

		internal ArcClientEngine.ArcObjs.ArcClientObjMgr ObjMgr
		{
			get { return settings.ObjMgr; }
			set { settings.ObjMgr = value; }
		}

		internal string DxFilter
		{
			get { return settings.DxFilter; }
			set { settings.DxFilter = value; }
		}

		internal string AnnFilter
		{
			get { return settings.AnnFilter; }
			set { settings.AnnFilter = value; }
		}

		internal string WxFilter
		{
			get { return wxFilter; }
			set { wxFilter = value; }
		}

		internal string SessionName
		{
			get { return name; }
			set { name = value; }
		}

		internal string Callsign
		{
			get { return settings.Callsign; }
			set { settings.Callsign = value; }
		}

		internal bool LoggedIn
		{
			get { return settings.LoggedIn; }
			set { settings.LoggedIn = value; }
		}

		internal ArcInterfaces.Io.IIoClient IoClient
		{
			get { return ioClient; }
			set { ioClient = value; }
		}

		/// <summary>
		/// A field initializer runs before the constructor body, so the property setters there
		/// already find a SessionState to write into.
		/// </summary>
		private ArcClientEngine.ArcCfg.ClientCfg.SessionState settings = new ArcClientEngine.ArcCfg.ClientCfg.SessionState();
		/// <summary>
		/// Shared by every SessionHandler; each construction raises it before use, so the first
		/// session gets 1 and the third gets 3.
		/// </summary>
		private static int sessionCounter = 0;
		private ArcInterfaces.Io.IIoClient ioClient;

		internal SessionHandler(string sessionName, ArcClientEngine.ArcObjs.ArcClientObjMgr objMgr)
		{
			SessionName = sessionName;
			ObjMgr = objMgr;
			// The default callsign joins a decoded text with the new counter value; a valid login
			// later overwrites it.
			Callsign = DelegateInvoker.JoinText<object, object>(ArcClientEngine.ArcCfg.UserInfo.DecodeString(null, 650259516, 7, null), (object)(sessionCounter = sessionCounter + 1), 'Š', 301);
			// Dx filters use the Dx filter type and announcements use General, both through
			// BuildSqlFilter; the Wx default instead goes through FormatSqlFilter.
			DxFilter = ArcClientEngine.ArcCfg.Filters.WxFilters.BuildSqlFilter<string>(objMgr.Cfg.Filters.Dx.DefaultFilter, ArcShared.ArcUtils.SqlFilterType.Dx, 391, 'Ǝ');
			AnnFilter = ArcClientEngine.ArcCfg.Filters.WxFilters.BuildSqlFilter<string>(objMgr.Cfg.Filters.Ann.DefaultFilter, ArcShared.ArcUtils.SqlFilterType.General, 202, 'Ã');
			WxFilter = ArcShared.ArcUtils.UtilsSql.FormatSqlFilter(objMgr.Cfg.Filters.Wx.DefaultFilter, ArcShared.ArcUtils.SqlFilterType.General);
		}

		internal void SendLine(string text)
		{
			// The text is joined with a looked-up string before Send; if IoClient is null this
			// throws NullReferenceException.
			IoClient.Send(ArcClientEngine.ArcCfg.FilterCfg.JoinText<string, string>(text, ConnectSettings.LookupString(6, '®', 1697221224), 'ż', 358));
		}

		public void ProcessInput(string input)
		{
			// Every occurrence of a looked-up string is removed from the input before either
			// branch sees it.
			input = ArcClientEngine.ArcCfg.OldHighlightCode.HighlightSpotterCfg.ReplaceValue<string, string, string>(input, ConnectSettings.LookupString(0, '\u0085', 1697221225), string.Empty, '\t', 114);
			if (LoggedIn)
			{
				ObjMgr.GetCommandHandler().HandleCommand(input, this);
				return;
			}

			// The input passes through NormalizeInput and then FormatText twice before the
			// callsign check.
			string call = LayoutHelper.NormalizeInput<string>(ArcClientEngine.ArcCfg.Filters.DxFilters.FormatText<string>(input, 923, 966), 'ɲ', 610);
			call = ArcClientEngine.ArcCfg.Filters.DxFilters.FormatText<string>(call, 767, 673);
			if (!DelegateInvoker.IsValidCallsign<string>(call, 'ɰ', 573))
			{
				// LoggedIn stays false, so the next input line is tried as a callsign again.
				SendLine(ArcClientEngine.ArcCfg.UserInfo.DecodeString(null, 650259543, 2, null));
				return;
			}

			Callsign = call;
			// LoggedIn is set before the file is sent; SendFile only logs its failures, so the
			// login stands even if the file is missing.
			LoggedIn = true;
			SendFile(ArcClientEngine.ArcCfg.UserInfo.DecodeString(null, 650259505, 0, null));
			SendPrompt();
		}

		public void Logout(string reason)
		{
			// The steps run in order: send a line naming the session, pause, disconnect, then
			// remove this session from the telnet server's list.
			SendLine(ArcClientEngine.ArcCfg.FilterCfg.JoinText<string, string>(ArcClientEngine.ArcCfg.UserInfo.DecodeString(null, 650259591, 5, null), SessionName, 'f', 124));
			ArcClientEngine.ArcCfg.OldHighlightCode.HighlightSpotterCfg.PauseBriefly(100, 884, 853);
			IoClient.Disconnect();
			ObjMgr.Io.TelnetServer.GetSessions().Remove(this);
		}

		public void SendInfo()
		{
			SendFile(ArcClientEngine.ArcCfg.OldHighlightCode.HighlightCtyCfg.DecodeString(typeof(ArcClientEngine.ArcCaches.GreetingFileToken), 1414817130, 8));
		}

		private void SendFile(string fileName)
		{
			try
			{
				Assembly assembly = ArcClientEngine.ArcCfg.UserInfo.GetEntryAssembly(266, 306) as Assembly;
				// The path is the entry assembly's location, formatted and then joined with
				// fileName.
				string path = ArcClientEngine.ArcCfg.FilterCfg.JoinText<string, string>(ArcClientEngine.ArcCfg.Filters.DxFilters.FormatText<string>(ArcClientEngine.ArcCfg.Filters.DxFilters.GetAssemblyLocation<Assembly>(assembly, 'i', 99), 835, 792), fileName, 'Ú', 192);
				FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read);
				using StreamReader reader = new StreamReader(stream);
				string line = ArcClientEngine.ArcCaches.DxSpotRates.ReadLine<TextReader>(reader, 851, 877);
				while (line != null)
				{
					// Lines that start with a decoded prefix are skipped; every other line has its
					// placeholders expanded and is sent.
					if (!ArcClientEngine.ArcCfg.OldHighlightCode.HighlightItuZoneCfg.StartsWithText<string, string>(line, ArcClientEngine.ArcCfg.UserInfo.DecodeString(null, 650258992, 5, null), 'ǖ', 'ǔ'))
					{
						SendLine(ExpandPlaceholders(line));
					}
					// The first line comes from DxSpotRates.ReadLine and later ones from
					// reader.ReadLine; the loop ends when ReadLine returns null at end of file.
					line = reader.ReadLine();
				}
				reader.Close();
			}
			catch (Exception ex)
			{
				log.Error(ex.Message);
			}
		}

		public string ExpandPlaceholders(string text)
		{
			// The four replacements run in order; the third inserts Callsign and the fourth
			// SessionName.
			text = ArcClientEngine.ArcCfg.OldHighlightCode.HighlightSpotterCfg.ReplaceValue<string, string, string>(text, ConnectSettings.LookupString(0, '0', 1697221205), ConnectSettings.LookupString(4, 'ê', 1697221226), 'Č', 375);
			text = ArcClientEngine.ArcCfg.OldHighlightCode.HighlightSpotterCfg.ReplaceValue<string, string, string>(text, ArcClientEngine.ArcCfg.Filters.WxFilters.DecodeString(0, typeof(ArcClientEngine.ArcCfg.Filters.DxFilters), 1134378523), ArcClientEngine.ArcCfg.OldHighlightCode.HighlightCallCfg.GetShortVersion(750, 652), 'Ƚ', 582);
			text = ArcClientEngine.ArcCfg.OldHighlightCode.HighlightSpotterCfg.ReplaceValue<string, string, string>(text, ArcClientEngine.ArcCfg.OldHighlightCode.HighlightCtyCfg.DecodeString(typeof(ArcClientEngine.ArcCfg.OldHighlightCode.HighlightCfg.HighlightSettings), 1414817408, 1), Callsign, 'ē', 360);
			text = text.Replace(ArcClientEngine.ArcCfg.UserInfo.DecodeString(null, 650259608, 2, null), SessionName);
			return text;
		}

		public void SendPrompt()
		{
			// The prompt is built from the current Callsign and SessionName, so it reflects the
			// callsign given at login.
			string prompt = ArcClientEngine.ArcCfg.OldHighlightCode.HighlightStateCfg.ResolveArcId<string, string>(Callsign, SessionName, 617, 543);
			SendLine(prompt);
		}

		[global::System.Security.SecuritySafeCritical]
		static SessionHandler()
		{
			ConnectSettings.RegisterResourceResolver();
			log = ArcClientEngine.ArcCaches.DxSpotRates.GetLogger<string>(ArcClientEngine.ArcCfg.Filters.WxFilters.DecodeString(6, typeof(SessionLogNameToken), 1134378510), 872, 894);
		}
	}
}
