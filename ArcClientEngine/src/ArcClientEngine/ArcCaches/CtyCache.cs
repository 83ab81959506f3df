/*
 * Loads a country-prefix file into an in-memory dictionary and answers callsign lookups against
 * it. Init reads the file line by line, groups each header line with the continuation lines after
 * it and hands each group to AddCountry. AddCountry stores the header's record under a derived
 * name and under every prefix on the continuation lines, and AddPrefix switches to a new record
 * when a prefix carries override markers. CtyInfoFromCall tries the callsign as a key, then
 * shortens it one character at a time until a key matches. One static lock serialises loading and
 * lookups across all instances.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using log4net;
using System.IO;
using ArcShared;
using ArcShared.ArcUtils;
using ArcClientEngine.ArcCfg;
using ArcClientEngine.ArcCfg.Filters;
using ArcClientEngine.ArcCfg.OldHighlightCode;
using ArcClientEngine.ArcForms;
using Alerts;

namespace ArcClientEngine.ArcCaches
{
  public sealed class CtyCache
  {

    private readonly static ILog s_logger;
    /// <summary>
    /// Static, so a reload in one instance also blocks lookups in every other instance.
    /// </summary>
    private static readonly object s_lockCty;
    /// <summary>
    /// Reset by each Init; AddPrefix also puts lineCount in its error log to locate a bad prefix.
    /// </summary>
    private int lineCount=0,countryCount=0;
    ClientCfg.CtyDictHolder cfg=new ClientCfg.CtyDictHolder();

    static CtyCache()
    {
      ConnectSettings.RegisterResourceResolver();
      s_logger=LogManager.GetLogger(ConnectSettings.LookupString(8, '\u009C', 1697222603));
      s_lockCty=new object();
    }

    public CtyCache()
    {
      // The dictionary must exist before Init, whose Clear runs on it. Init catches and logs its
      // own failures, so a failed load leaves an empty cache instead of throwing from the
      // constructor.
      cfg.ctyInfoDict=new Dictionary<string, CtyInfo>();
      Init();
    }

    /// <summary>
    /// The copy of the country file that the lookup reads: the program folder's path and a hidden name.
    /// </summary>
    internal static string FilePath
    {
      get { return FilterCfg.JoinText(DxFilters.FormatText(DxFilters.GetAssemblyLocation(Assembly.GetExecutingAssembly(), '\u0152', 344), 385, 474), ConnectSettings.LookupString(3, '\u00A7', 1697222559), '\u0271', 619); }
    }

    public void Init()
    {
      lock(s_lockCty) 
      {
        try 
        {
          var timer=new PrecisionTimer();
          timer.Start();
          lineCount=0;
          countryCount=0;
          // Clearing makes Init a full reload, so entries from an earlier load are dropped.
          cfg.ctyInfoDict.Clear();

          var s=FilePath;

          // Holds the current record: its header line plus its continuation lines.
          IList<string> mems=new List<string>();

          // open a file for reading
          var fileObject = new FileStream(s, FileMode.Open, FileAccess.Read);
          // create a reader with the file object
          using var reader = new StreamReader(fileObject);
          string line;
          // read a line of text from the file
          while(( line = reader.ReadLine() ) != null) 
          {
            lineCount++;
            // Lines starting with this marker are counted but belong to no record.
            if(line.StartsWith(UserInfo.DecodeString(null, 650258997, 0, null)))
              continue;
            // A line whose second character is not a space starts a new record, so the previous
            // one is flushed first. Continuation lines are indented, e.g. "    K,W,N;" has a space
            // second. Before the first header mems is empty, so nothing is flushed.
            if(line.Length>1 && line[1]!=' ') 
            {
              if(mems.Count>0) 
              {
                AddCountry(mems);
                mems.Clear();
              }
            }
            mems.Add(line);
          }
          reader.Close();
          // Flushes the last record, which no following header line triggers.
          AddCountry(mems);

          timer.Stop();
          s_logger.Info(string.Concat(timer, UserInfo.DecodeString(null, 650259014, 0, null), countryCount.ToString(), ConnectSettings.LookupString(5, 'U', 1697222645), lineCount.ToString(), WxFilters.DecodeString(2, typeof(AnnWindow), 1134377978)));
        } 
        catch(Exception ex) 
        {
          // Only the message is logged; entries added before the failure stay in the dictionary.
          s_logger.Error(ex.Message);
        }
      }
    }

    // adds an item to the cty.dat cache
    private void AddCountry(IList<string> list)
    {
      try
      {
        // The prefix field starts at column 69, so a header shorter than 70 characters throws and
        // its record is skipped by the catch. A header whose prefix starts with '*' is skipped
        // along with all its continuation prefixes and is not counted.
        var prefix=list[0].Substring(69).Replace(ConnectSettings.LookupString(7, 'e', 1697222620), string.Empty);
        if(prefix[0]=='*')
          return;

        countryCount++;
        var ctyInfo=new CtyInfo(list[0]);

        var key=SkimmerSpotRateGraph.GetCtyName(ctyInfo, '\u03AC', '\u0386');
        // The first record to claim a key keeps it; later duplicates are ignored.
        if(!cfg.ctyInfoDict.ContainsKey(key))
          cfg.ctyInfoDict.Add(key, ctyInfo);

        for(int i=1; i<list.Count; i++)
        {
          // Empty items, e.g. after a trailing comma, are skipped. "K,W,N;" gives "K", "W" and
          // "N;", and the ';' is removed later.
          var columns=list[i].Trim().Split(new []{','});
          foreach(var dataItem in columns)
          {
            if(dataItem.Length>0)
              AddPrefix(dataItem, ctyInfo);
          }
        }
      }
      catch(Exception ex)
      {
        s_logger.Error(ex.Message);
      }
    }

    private void AddPrefix(string s, CtyInfo ctyInfo)
    {
      if(HasOverrides(s)==true) 
      {
        // The override fields are set on the new object ApplyOverrides returns, not on the record
        // the other prefixes use.
        ctyInfo=ApplyOverrides(s, ctyInfo);
      }

      // it can also carry override values, each marked by a starting character...
      //(                     CqZone
      //[                     ItuZone
      //<                     Latitude/Longitude
      //{                     Continent
      //~                     TimeOffset
      
      // strip that off...
      s=StripOverrides(s);

      try
      {
        if(!cfg.ctyInfoDict.ContainsKey(s))
          cfg.ctyInfoDict.Add(s, ctyInfo);
      }
      catch(Exception ex)
      {
        // AddCountry runs only once the next header is read, so lineCount here points at that next
        // header line, or at the file's last line.
        s_logger.Error(string.Concat(WxFilters.DecodeString(1, typeof(DelegateInvoker), 1134377942), lineCount, HighlightCtyCfg.DecodeString(typeof(AnnFilters), 1414815777, 8), s, WxFilters.DecodeString(2, typeof(WxFilters), 1134377925), SkimmerSpotRateGraph.GetCtyName(ctyInfo, '\u023E', '\u0214'), UserInfo.DecodeString(null, 650259070, 2, null), ex.Message));
      }
    }

    private string StripOverrides(string s)
    {
      // ';' is included so the record terminator never becomes part of a key.
      var columns=s.Split(new []{'(','[','{','<','~',';'});
      if(columns.Length>1)
        return columns[0];
      else
        return s;
    }

    private CtyInfo ApplyOverrides(string s, CtyInfo ctyInfo)
    {
      var info=new CtyInfo(ctyInfo);
      info=ParseCqZone(s, info);
      info=ParseItuZone(s, info);
      info=ParseContinent(s, info);
      info=ParseLatLon(s, info);
      info=ParseTimeOffset(s, info);
      return info;
    }

    private CtyInfo ParseCqZone(string s, CtyInfo ctyInfo)
    {
      // "VE1(5)" splits into "VE1", "5" and "", so the zone text is "5". Without '(' there is one
      // column and the field is unchanged.
      var columns=s.Split(new []{'(',')'});
      if(columns.Length>1) 
      {
        ctyInfo.CqZone=AnnFilters.ScrubZoneCode(columns[1], '\u035C', 814);
      }
      return ctyInfo;
    }

    private CtyInfo ParseItuZone(string s, CtyInfo ctyInfo)
    {
      var columns=s.Split(new []{'[',']'});
      if(columns.Length>1) 
        ctyInfo.ItuZone=AnnFilters.ScrubZoneCode(columns[1], '\u0116', 356);
      return ctyInfo;
    }

    private CtyInfo ParseLatLon(string s, CtyInfo ctyInfo)
    {
      // Latitude and longitude are both taken from the same text between '<' and '>'.
      var columns=s.Split(new []{'<','>'});
      if(columns.Length>1) 
      {
        DxSpotRateGraph.SetLatitude(ctyInfo, AnnFilters.ScrubLatitude(columns[1], 299, '\u014C'), 'y', 87);
        ctyInfo.Longitude=CtyInfo.ScrubLon(columns[1]);
      }
      return ctyInfo;
    }

    private CtyInfo ParseContinent(string s, CtyInfo ctyInfo)
    {
      var columns=s.Split(new []{'{','}'});
      if(columns.Length>1) 
      {
        ctyInfo.Continent=DxFilters.FormatText(columns[1], 501, 425);
      }
      return ctyInfo;
    }

    private CtyInfo ParseTimeOffset(string s, CtyInfo ctyInfo)
    {
      // Both separators are '~', so the offset is the text between the first two '~' characters.
      var columns=s.Split(new[]{'~','~'});
      if(columns.Length>1) 
      {
        ctyInfo.TimeOffset=DxFilters.NormalizeText(columns[1], 705, 673);
      }
      return ctyInfo;
    }

    private bool HasOverrides(string s)
    {
      // Returns true as soon as any of the five markers occurs in s.
      if(s.Contains(UserInfo.DecodeString(null, 650259062, 6, null)))
        return true;
      else if(s.Contains(ConnectSettings.LookupString(8, '\u00E6', 1697222607)))
        return true;
      else if(s.Contains(WxFilters.DecodeString(5, typeof(ClientCty), 1134377917)))
        return true;
      else if(s.Contains(HighlightCtyCfg.DecodeString(typeof(StatesCache), 1414815798, 2)))
        return true;

      else return s.Contains(UserInfo.DecodeString(null, 650259063, 3, null));
    }

    // gets the callsign info for the callsign (looks for the longest match)
    public CtyInfo CtyInfoFromCall(string callsign)
    {
      lock(s_lockCty) 
      {
        // An exact match on the formatted callsign is tried first. Otherwise the normalised text
        // is shortened from the right: "K1ABC" tries "K1ABC", "K1AB", "K1A", "K1" and then "K", so
        // the longest stored prefix wins.
        callsign=DxFilters.FormatText(callsign, 483, 446);
        if(cfg.ctyInfoDict.ContainsKey(callsign)==true)
        {
          return cfg.ctyInfoDict[callsign];
        } 
        callsign=DxFilters.NormalizeText(callsign, 729, 696);
        while(callsign.Length>0) 
        {
          if(cfg.ctyInfoDict.ContainsKey(callsign)==true)
          {
            return cfg.ctyInfoDict[callsign];
          }
          callsign=callsign.Substring(0, callsign.Length-1);
        }
      }
      
      // Reached when no prefix down to one character matches, or the callsign is empty.
      return null;
    }
  }

}
