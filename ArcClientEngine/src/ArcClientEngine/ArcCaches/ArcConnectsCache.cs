/*
 * Loads connection entries from a text file into a bindable list, one entry per line. The file
 * path is built from the location of the assembly returned by GetOwnAssembly plus a fixed text.
 * The constructor fills the list through Init. Init takes a static lock shared by every instance,
 * reads the file and passes each line it keeps to ParseLine. ParseLine checks the line and appends
 * one entry. Failures in both methods are logged, not thrown.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using log4net;
using ArcClientEngine.ArcCfg;
using ArcClientEngine.ArcCfg.Filters;
using ArcClientEngine.ArcCfg.OldHighlightCode;
using ArcClientEngine.ArcForms;
using ArcShared.ArcUtils;

namespace ArcClientEngine.ArcCaches
{
	public sealed class ArcConnectsCache
	{
		private static readonly ILog Log;

		/// <summary>
		/// Static, so all instances serialize Init on this one lock. The static constructor assigns
		/// it before any instance can call Init.
		/// </summary>
		private static readonly object SyncRoot;

		/// <summary>
		/// Entries are only ever appended. Init never clears the list, so a second call adds the
		/// file's entries again after the ones already present.
		/// </summary>
		public readonly BindingList<ArcClientConnectDat> List;

		public ArcConnectsCache()
		{
			this.List = new BindingList<ArcClientConnectDat>();
			// Because Init catches its own exceptions, construction never fails on a bad file. The
			// list is left empty, or partly filled if reading stopped midway, and the error is
			// only logged.
			this.Init();
		}

		/// <summary>
		/// Returns true only when the whole file was read without an exception. A missing or
		/// unreadable file gives false.
		/// </summary>
		public bool Init()
		{
			bool result = false;
			bool lockTaken = false;
			object sync = null;
			try
			{
				// lockTaken is passed by reference, so the finally block exits the monitor only
				// when it was actually entered.
				AnnFilters.EnterSyncLock<object>(sync = SyncRoot, ref lockTaken, 'Ɛ', 408);
				try
				{
					PrecisionTimer timer = new PrecisionTimer();
					global::Alerts.ConnectDatExtensions.StartTimer<PrecisionTimer>(timer, 1001, 'ά');
					Assembly assembly = UserInfo.GetOwnAssembly(285, 293) as Assembly;
					string path = FilterCfg.JoinText<string, string>(DxFilters.FormatText<string>(DxFilters.GetAssemblyLocation<Assembly>(assembly, '\u0379', 883), 360, 307), HighlightCtyCfg.DecodeString(typeof(TelnetServerCfg), 1414816021, 2), '\u0087', 157);
					// The reader created next owns this stream. Disposing the reader at the end of
					// the using scope also closes the file, even when the loop throws.
					FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read);
					using StreamReader reader = new StreamReader(stream);
					string line = DxSpotRates.ReadLine<TextReader>(reader, 218, 228);
					// Skips empty lines and comment lines and parses the rest, one
					// connection per line.
					while (line != null)
					{
						if (SkimmerSpotRateGraph.GetTextLength<string>(line, 572, 'Ȼ') > 0
							&& !HighlightItuZoneCfg.StartsWithText<string, string>(line, UserInfo.DecodeString(null, 650258997, 0, null), 'h', 'j'))
						{
							this.ParseLine(line);
						}
						line = reader.ReadLine();
					}
					reader.Close();
					timer.Stop();
					result = true;
				}
				catch (Exception ex)
				{
					Log.Error(ex.Message);
					result = false;
				}
			}
			finally
			{
				if (lockTaken)
				{
					System.Threading.Monitor.Exit(sync);
				}
			}
			return result;
		}

		private void ParseLine(string line)
		{
			try
			{
				char separator = '\t';
				// The tab replacement runs before the split, so tabs are rewritten before any
				// fields are counted.
				line = HighlightSpotterCfg.ReplaceValue<string, string, string>(line, separator.ToString(), WxFilters.DecodeString(6, typeof(DxSpotRateGraph), 1134377247), 'ϩ', 914);
				string[] parts = HighlightCfg.SplitText<string>(line, new char[] { ',' }, 403, 'ǂ');
				// For example, "a,b,7300" splits into three parts and is accepted. A line with one
				// more comma splits into four parts and is dropped without a log entry.
				if (parts.Length != 3)
				{
					return;
				}
				ArcClientConnectDat entry = new ArcClientConnectDat();
				// The third field becomes the port. If parsing it throws, the entry is never added
				// and the catch logs the line.
				int port = global::Alerts.LayoutHelper.ParseInt<string>(global::Alerts.LayoutHelper.TrimOrUpper<string>(parts[2], 'ʪ', 698), 'ŝ', 'Ě');
				global::Alerts.ConnectDatExtensions.ApplyConnection(entry, global::Alerts.LayoutHelper.TrimOrUpper<string>(parts[0], 'Ȓ', 514), global::Alerts.LayoutHelper.TrimOrUpper<string>(parts[1], 'D', 84), port);
				this.List.Add(entry);
			}
			catch (Exception ex)
			{
				Log.Error(line + UserInfo.DecodeString(null, 650259425, 1, null) + ex.Message);
			}
		}

		static ArcConnectsCache()
		{
			// Log and SyncRoot must be set here, because Init is called from the instance
			// constructor and uses both.
			global::Alerts.ConnectSettings.RegisterResourceResolver();
			Log = DxSpotRates.GetLogger<string>(UserInfo.DecodeString(null, 650259454, 4, null), 709, 723);
			SyncRoot = new object();
		}
	}
}
