using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using ArcClientEngine.ArcCfg;
using ArcShared;
using ArcShared.ArcUtils;
using log4net;

// ReSharper disable InconsistentNaming

namespace ArcClientEngine.ArcCaches
{
    /// <summary>
    /// Cty.dat cache for Spotter and Station country and distance/heading filtering
    /// </summary>
    public sealed class CtyHdgDistCache
    {
        static readonly ILog Log = LogManager.GetLogger(new StackTrace().GetFrame(0).GetMethod().DeclaringType);
        static readonly object Lock = new object();

        internal readonly SortedDictionary<string, CtyInfo> ExactPrefixes;
        internal readonly SortedDictionary<string, CtyInfo> WildcardPrefixes;
        internal readonly SortedDictionary<string, CtyInfo> PartialPrefixes;
        internal readonly SortedDictionary<string, CtyInfo> SecondaryPrefixes;
        internal readonly SortedDictionary<string, CtyInfo> ExtraPrefixes;

        private TelnetServerCfg.CtyHdgDictHolder countries = new TelnetServerCfg.CtyHdgDictHolder();

        internal CtyHdgDistCache()
        {
            countries.NeedCtyCache = new Dictionary<string, CtyInfo>();
            ExactPrefixes = new SortedDictionary<string, CtyInfo>();
            WildcardPrefixes = new SortedDictionary<string, CtyInfo>();
            PartialPrefixes = new SortedDictionary<string, CtyInfo>();
            SecondaryPrefixes = new SortedDictionary<string, CtyInfo>();
            ExtraPrefixes = new SortedDictionary<string, CtyInfo>();
            Init();
        }

        /// <summary>
        /// Read the cty.dat file from disk into the lookup dictionary
        /// </summary>
        /// <returns>false when the file could not be read whole (the error is logged)</returns>
        public bool Init()
        {
            lock (Lock)
            {
                try
                {
                    PrecisionTimer timer = new PrecisionTimer();
                    timer.Start();
                    // All tables are cleared under the lock so a reload starts from empty. A
                    // failure partway leaves them partly filled.
                    countries.NeedCtyCache.Clear();
                    ExactPrefixes.Clear();
                    WildcardPrefixes.Clear();
                    PartialPrefixes.Clear();
                    SecondaryPrefixes.Clear();
                    ExtraPrefixes.Clear();

                    string ctydat = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "cty.dat");

                    List<string> listCty = new List<string>();
                    using (FileStream fs = new FileStream(ctydat, FileMode.Open, FileAccess.Read))
                        using (StreamReader sr = new StreamReader(fs))
                        {
                            string str;

                            while ((str = sr.ReadLine()) != null)
                            {
                                // A line whose second character is not a space starts a new
                                // entity, so the lines collected so far are parsed first. Indented
                                // continuation lines stay in the same block, and so does a line
                                // shorter than two characters, such as a blank line.
                                if (str.Length > 1 && str[1] != ' ')
                                {
                                    if (listCty.Count > 0)
                                    {
                                        ParseCty(listCty);
                                        listCty.Clear();
                                    }
                                }
                                listCty.Add(str);
                            }
                        }

                    // This parses the last block, which no following header line flushes. If the
                    // file has no lines, lines[0] throws and the load ends in the catch.
                    ParseCty(listCty);
                    timer.Stop();

                    Log.Info(timer + " - " + countries.NeedCtyCache.Count + " countries loaded");
                    return true;
                }
                catch (Exception ex)
                {
                    Log.Error(ex.Message);
                    return false;
                }
            }
        }

        private void ParseCty(IList<string> lines)
        {
            // The prefix is taken from column 69 of the header line onward. A header shorter than
            // 69 characters throws here.
            string prefix = lines[0].Substring(69).Replace("PREFIX_TERMINATOR", string.Empty);

            // Entries whose prefix starts with '*' are skipped and go into no table.
            if (prefix[0] == '*')
            {
                return;
            }

            CtyInfo cty = new CtyInfo(lines[0]);
            // The group tables hold the same object as NeedCtyCache, so UpdateHeadingRange reaches
            // both. A repeated prefix throws from Add.
            countries.NeedCtyCache.Add(prefix, cty);

            // The group is read from the Continent field. A null value leaves the entry only in
            // NeedCtyCache, and a value matching no group does the same.
            string group = cty.Continent;
            if (group == null)
            {
                return;
            }

            if (group == "GROUP_EXACT")
            {
                ExactPrefixes.Add(prefix, cty);
            }
            else if (group == "GROUP_WILDCARD")
            {
                WildcardPrefixes.Add(prefix, cty);
            }
            else if (group == "GROUP_PARTIAL")
            {
                PartialPrefixes.Add(prefix, cty);
            }
            else if (group == "GROUP_SECONDARY")
            {
                SecondaryPrefixes.Add(prefix, cty);
            }
            else if (group == "GROUP_EXTRA")
            {
                ExtraPrefixes.Add(prefix, cty);
            }
        }

        /// <summary>
        /// Determine heading direction and distance based on coordinates
        /// Updates the CtyInfo entries in the country cache
        /// </summary>
        public void UpdateHeadingRange(double myLat, double myLon)
        {
            lock (Lock)
            {
                foreach (var cty in countries.NeedCtyCache)
                {
                    float distance = 0f;
                    float heading = 0f;
                    // The longitude is negated before the call, so the stored value's sign is
                    // flipped relative to the convention CalcDistanceHeading expects.
                    ClientCfg.CalcDistanceHeading(myLat, myLon, cty.Value.Latitude, -cty.Value.Longitude, ref distance, ref heading);
                    cty.Value.Dist = distance;
                    cty.Value.Heading = heading;
                }
            }
        }
    }
}
