using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using ArcClientEngine.ArcCfg.OldHighlightCode;
using static ArcClientEngine.ArcCfg.OldHighlightCode.HighlightCfg;
using ArcShared.ArcUtils;
using log4net;

namespace ArcClientEngine.ArcCaches 
{
    /// <summary>
    /// Keeps the non-blank lines of the state highlight file, in file order.
    /// </summary>
    public sealed class StatesCache
    {
        private static readonly ILog Logger = LogManager.GetLogger("StatesCache");
    
        internal readonly List<string> loadedEntries;

        internal StatesCache() 
        {
            loadedEntries = new List<string>();
            // Loading happens in the constructor, so a new instance is already filled; a failure
            // is only logged.
            Init();
        }

        public bool Init() 
        {
            var timer = new PrecisionTimer();
            timer.Start();

            var returnflag = true;

            // Locks the list so a concurrent reload cannot interleave its Clear and Add calls with
            // this one.
            lock (loadedEntries) 
            {
                try 
                {
                    // Clearing first makes a reload replace the entries rather than append to
                    // them.
                    loadedEntries.Clear();

                    var assembly = Assembly.GetExecutingAssembly();
                    var path = Path.GetDirectoryName(assembly.Location) + HighlightCtyCfg.DecodeString(typeof(StatesHighlightCfg), 1414817291, 3);
                    var stateStream = new FileStream(path, FileMode.Open, FileAccess.Read);
                    using var sr = new StreamReader(stateStream);
                    var str = sr.ReadLine();
                    while (str != null) 
                    {
                        // Only truly empty lines are skipped; a line of spaces is not empty here
                        // and is kept.
                        if (!string.IsNullOrEmpty(str))
                        {
                            loadedEntries.Add(str);
                        }

                        str = sr.ReadLine();
                    }

                    sr.Close();
                    // The list is not grown after loading, so spare capacity is released.
                    loadedEntries.TrimExcess();
                    timer.Stop();
                    Logger.Info(timer + " Loaded " + loadedEntries.Count + " State Highlights.");
                }
                catch (Exception e)
                {
                    // Any failure returns false with only the message logged; lines read before
                    // the error stay in the list.
                    Logger.Error(e.Message);
                    returnflag = false;
                }
            }

            return returnflag;
        }
    }
}
