/*
 * Watches a folder derived from the executing assembly's location for last-write changes to files
 * matching a configured filter. When one particular file changes, it rebuilds the CtyHdgDist cache
 * and recomputes its heading range from the configured latitude and longitude. Events closer than
 * two seconds to the previous one are dropped.
 */
using System;
using System.IO;
using System.Reflection;
using ArcClientEngine.ArcCfg;
using ArcClientEngine.ArcIo;
using ArcClientEngine.ArcObjs;

namespace Alerts;

internal sealed class ConfigWatcher
{
	#region ************************************** Class Vars

	/// <summary>File system watcher that watches the highlight configuration files accessed by this class</summary>
	private FileSystemWatcher watcher;

	/// <summary>
	/// Holds the time of the last change event and the object manager whose caches get refreshed.
	/// </summary>
	private ArcClientEngine.ArcCfg.OldHighlightCode.HighlightStateCfg.TimedClientContext context;

	#endregion

	#region ************************************** Constructors

	internal ConfigWatcher(ArcClientObjMgr objMgr) {
		this.context = new ArcClientEngine.ArcCfg.OldHighlightCode.HighlightStateCfg.TimedClientContext();
		// MinValue makes the first change event's elapsed time huge, so it is never suppressed.
		this.context.Timestamp = DateTime.MinValue;
		this.context.ObjectManager = objMgr;
		this.StartWatching();
	}

	/// <summary>
	/// Registers the resource resolver once, before any instance starts watching.
	/// </summary>
	static ConfigWatcher() => ConnectSettings.RegisterResourceResolver();

	#endregion

	#region ************************************** Private Methods

	internal void StartWatching() {
		var folder = ArcClientEngine.ArcCfg.Filters.DxFilters.FormatText<string>(ArcClientEngine.ArcCfg.Filters.DxFilters.GetAssemblyLocation<Assembly>(System.Reflection.Assembly.GetExecutingAssembly(), 'ë', 225), 372, 303);
		var newWatcher = new System.IO.FileSystemWatcher();
		ArcClientEngine.ArcCfg.OldHighlightCode.HighlightCountyCfg.ConfigureWatcherPath<FileSystemWatcher, string>(newWatcher, ArcClientEngine.ArcCfg.FilterCfg.JoinText<string, string>(folder, ArcClientEngine.ArcCfg.Filters.WxFilters.DecodeString(8, typeof(ArcClientEngine.ArcCfg.OldHighlightCode.HighlightCfg), 1134377128), '͡', 891), '̢', '̠');
		newWatcher.NotifyFilter = NotifyFilters.LastWrite;
		newWatcher.Filter = ConnectSettings.LookupString(0, 'û', 1697221813);
		this.watcher = newWatcher;
		// The handler is attached before raising is enabled, so no early change is missed.
		this.watcher.Changed += new FileSystemEventHandler(this.OnConfigFileChanged);
		this.watcher.EnableRaisingEvents = true;
	}

	private void OnConfigFileChanged(object sender, FileSystemEventArgs e) {
		var now = ArcClientEngine.ArcCfg.OldHighlightCode.HighlightCountyCfg.GetUtcTimestamp(508, 'ǳ');
		var elapsed = ReportHelpers.SubtractDates(ref now, this.context.Timestamp, 729, 696);
		// The timestamp is updated before the two-second check, so skipped events also restart the
		// window. With events at 0s, 1.5s and 3s, only the first is processed, because each gap is
		// 1.5s.
		this.context.Timestamp = ArcClientEngine.ArcCfg.OldHighlightCode.HighlightCountyCfg.GetUtcTimestamp(197, 'Ê');
		if (elapsed.TotalSeconds < 2d) return;
		var fileName = ArcClientEngine.ArcCfg.Filters.DxFilters.NormalizeText<string>(ArcClientEngine.ArcCfg.OldHighlightCode.HighlightArrlSectionCfg.GetChangedFileName<FileSystemEventArgs>(e, 891, 833), 943, 973);
		// A null file name leaves the cache untouched.
		if (fileName == null) return;
		if (!ArcClientEngine.ArcCfg.OldHighlightCode.HighlightCtyCfg.TextEquals<string, string>(fileName, ArcClientEngine.ArcCfg.UserInfo.DecodeString(null, 650258910, 6, null), 'ʞ', 712)) return;
		// The cache is reset first so that UpdateHeadingRange fills it from an empty state using
		// the home position.
		this.context.ObjectManager.Caches.CtyHdgDist.Init();
		this.context.ObjectManager.Caches.CtyHdgDist.UpdateHeadingRange(this.context.ObjectManager.Cfg.Info.Latitude, this.context.ObjectManager.Cfg.Info.Longitude);
	}

	/// <summary>
	/// The spot's DX call (both callers pass keys whose XOR is 54).
	/// </summary>
	[System.Security.SecuritySafeCritical]
	internal static string GetDxCall<T0>(T0 spot, int key1, int key2) where T0 : ArcInterfaces.Spots.DxSpot {
		// key1 and key2 do not affect the result.
		return spot.DxCall;
	}

	#endregion

	#region ************************************** Inner Classes

	/// <summary>
	/// Plain holder grouping the object manager, telnet wrapper and client configuration; it has no
	/// behavior of its own.
	/// </summary>
	internal sealed class SessionContext
	{
		internal ArcClientObjMgr ObjMgr;
		internal TelnetServerWrapper Telnet;
		internal ClientCfg ClientConfig;
	}

	#endregion
}
