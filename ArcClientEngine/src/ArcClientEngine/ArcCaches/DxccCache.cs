// ReSharper disable CompareNonConstrainedGenericWithNull
// ReSharper disable once CheckNamespace

using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using Alerts;
using ArcClientEngine.ArcCfg;
using ArcClientEngine.ArcCfg.Filters;
using ArcClientEngine.ArcCfg.OldHighlightCode;
using ArcClientEngine.ArcForms;
using ArcClientEngine.ArcIo;
using ArcClientEngine.ArcObjs;
using ArcShared.ArcUtils;
using log4net;

namespace ArcClientEngine.ArcCaches
{
    /// <summary>
    /// This cache routine stores the DXCC entity data read from the SOURCE.DX file.
    /// </summary>
    public sealed partial class DxccCache
    {
        private static readonly ILog Log;
        private static readonly object ObjectLock;
        private Boolean _readingEntries;


        private readonly ReportHelpers.DxccCacheHolder _entries = new ReportHelpers.DxccCacheHolder();

        static DxccCache()
        {
            Log = LogManager.GetLogger("DxccCache");
            ObjectLock = new object();
        }

        public DxccCache()
        {
            _entries.DxccCache = new Dictionary<string, DxccCacheData>();
            Init();
        }


        /// <summary>
        /// Builds the DXCC HashTable Cache and loads up the SOURCE.DX file present in the DATA directory.
        /// </summary>
        /// <returns>Success or Failure</returns>
        public Boolean Init()
        {
            // Init can be called again to reload: the cache is cleared and refilled under one
            // lock, so readers wait rather than see a half-built dictionary.
            var timer = new PrecisionTimer();

            try
            {
                var lockTaken = false;

                try
                {
                    // Init still holds ObjectLock when AddEntry takes it again; Monitor
                    // is reentrant, so this nests instead of deadlocking.
                    Monitor.Enter(ObjectLock,  ref lockTaken);
                    timer.Start();
                    // A failed reload leaves the cache holding only the entries read before the
                    // failure, and Init returns false.
                    _entries.DxccCache.Clear();

                    // The file path is fixed relative to the executing assembly's folder, not the
                    // working directory.
                    using var sr = new StreamReader(new FileStream(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) +
                                                             @"\DATA\SOURCE.DX", FileMode.Open, FileAccess.Read));
                    String line;
                    while ((line = sr.ReadLine()) != null)
                    {
                        if (line.Length > 0)
                        {
                            ProcessLine(line);
                        }
                    }
                    sr.Close();
                    timer.Stop();
                    Log.Info(timer +
                             " ; " + _entries.DxccCache.Count + " Callsigns ");

                }

                finally
                {
                    if (lockTaken) Monitor.Exit(ObjectLock);
                }
                return true;
            }

            catch (Exception e)
            {
                Log.Error(e.Message);
                return false;
            }
        }


        private void ProcessLine(String strLine)
        {
            // The end-marker test runs before the entry step, so the end marker itself is never
            // parsed as an entry.
            if (String.Equals(strLine, ConnectSettings.LookupString(4, 'É', 1697221233)))
            {
                _readingEntries = false;
            }

            if (_readingEntries && strLine.Length > 0)
            {
                AddEntry(strLine);
            }

            // The start-marker test runs after the entry step, so the start marker line is not
            // parsed as an entry either; entries begin on the next line.
            if (strLine.StartsWith(WxFilters.DecodeString(7, typeof(WxCache), 1134378588)))
            {
                _readingEntries = true;
            }
        }

        private void AddEntry(String strLine)
        {
            var entry = new DxccCacheData(strLine);

            // Only lines whose comment field matches the expected value are cached; all others are
            // dropped.
            if (entry.GetComment() == UserInfo.DecodeString(null, 650259066, 6, null))
            {
                Boolean lockTaken = false;
                try
                {
                    Monitor.Enter(ObjectLock, ref lockTaken);
                    // Dictionary.Add throws on a duplicate prefix, which aborts the whole load and
                    // makes Init return false.
                    _entries.DxccCache.Add(entry.GetPrefix(), entry);
                }
                finally
                {
                    if (lockTaken) Monitor.Exit(ObjectLock);
                }
            }
        }


        /// <summary>
        /// Looks up the call info in the DXCC cache passed and returns the results.
        /// </summary>
        /// <param name="cty">The cty.</param>
        /// <param name="call">The call.</param>
        /// <returns>Constructed String</returns>
        public String GetToolTipInfo(String cty, String call)
        {
            Boolean lockTaken = false;
            // Keys are compared upper-cased, so lookups are case-insensitive only if titles in the
            // file are upper-case. A null cty throws here, before the lock is taken.
            cty = cty.ToUpper();
            try
            {
                Monitor.Enter(ObjectLock, ref lockTaken);

                if (_entries.DxccCache.ContainsKey(cty))
                {
                    var dxccCacheData = _entries.DxccCache[cty];
                    // BuildToolTip runs while the lock is held, so tooltip building blocks reloads
                    // and other lookups.
                    return dxccCacheData.BuildToolTip(call);
                }
            }
            finally
            {
                if (lockTaken) Monitor.Exit(ObjectLock);
            }

            // An unknown entity yields an empty tooltip rather than null.
            return String.Empty;
        }


        internal bool IsKnown(string entity)
        {
            var lockTaken = false;
            entity = entity.ToUpper();
            try
            {
                Monitor.Enter(ObjectLock, ref lockTaken);

                if (_entries.DxccCache.ContainsKey(entity))
                {
                    var data = _entries.DxccCache[entity];

                    return String.Equals(data.GetNotes(),
                        HighlightCtyCfg.DecodeString(typeof(HighlightCfg), 1414817130, 2));
                }
            }
            finally
            {
                if (lockTaken) Monitor.Exit(ObjectLock);
            }

            // An entity missing from the cache counts as known.
            return true;
        }


        /// <summary>
        /// Looks up the entity and checks its cached data against the value and the named field.
        /// Entities that are not cached are treated as matching.
        /// </summary>
        /// <param name="entity">DXCC entity</param>
        /// <param name="field">Name of the field to check</param>
        /// <param name="value">Value to check</param>
        /// <returns>Match or Not</returns>
        internal Boolean Matches(String entity, String field, String value)
        {
            // Only the lookup is done under the lock; the comparisons after it run without it, on
            // an entry that a reload replaces rather than changes.
            DxccCacheData dxccCacheData = null;
            var lockTaken = false;
            entity = entity.ToUpper();
            try
            {
                Monitor.Enter(ObjectLock, ref lockTaken);

                if (_entries.DxccCache.ContainsKey(entity))
                {
                    dxccCacheData = _entries.DxccCache[entity];
                }
            }
            finally
            {
                if (lockTaken) Monitor.Exit(ObjectLock);
            }

            // An uncached entity always matches, so filters never hide entries absent from the
            // data file.
            if (dxccCacheData == null)
            {
                return true;
            }

            // A value match short-circuits the field check.
            if (MatchesValue(dxccCacheData, value))
            {
                return true;
            }

            return FieldMatches(dxccCacheData, field);
        }


        /// <summary>
        /// The value matches when it is the entity's name (the record's first column), case ignored.
        /// </summary>
        private static Boolean MatchesValue(DxccCacheData dxccCacheData, String value)
        {
            return String.Equals(dxccCacheData.GetEntityName(), value, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Each field name compares one cached property with a fixed value; SPOTTER and WPXPREFIX
        /// match when the property differs from it. An unrecognised name matches everything.
        /// </summary>
        private Boolean FieldMatches(DxccCacheData dxccCacheData, String by)
        {
            switch (by)
            {
                case "COLOR":
                    return String.Equals(dxccCacheData.GetName(), HighlightCtyCfg.DecodeString(typeof(HighlightCtyCfg), 1414817132, 4));
                case "CONTINENT":
                    return String.Equals(dxccCacheData.GetOwner(), HighlightCtyCfg.DecodeString(typeof(HighlightSpotterCfg), 1414817130, 2));
                case "CTY_DAT":
                    return String.Equals(dxccCacheData.GetSource(), HighlightCtyCfg.DecodeString(typeof(ConnectDatExtensions), 1414817128, 0));
                case "DXCC":
                    return String.Equals(dxccCacheData.GetItuZone(), HighlightCtyCfg.DecodeString(typeof(MultimediaIo), 1414817135, 7));
                case "FLAG":
                    return String.Equals(dxccCacheData.GetRegion(), HighlightCtyCfg.DecodeString(typeof(ArcClientObjMgr), 1414817120, 8));
                case "ITU":
                    return String.Equals(dxccCacheData.GetLatitude(), HighlightCtyCfg.DecodeString(typeof(AlertMailer), 1414817134, 6));
                case "KEYWORD":
                    return String.Equals(dxccCacheData.GetLongitude(), HighlightCtyCfg.DecodeString(typeof(ArcWebService), 1414817130, 2));
                case "OPERATOR":
                    return String.Equals(dxccCacheData.GetStatus(), HighlightCtyCfg.DecodeString(typeof(DxCache), 1414817135, 7));
                case "SPOTTER":
                    return dxccCacheData.GetCategory() != HighlightCtyCfg.DecodeString(typeof(CtyCache), 1414817130, 2);
                case "WPXPREFIX":
                    return dxccCacheData.GetTimeOffset() != HighlightCtyCfg.DecodeString(typeof(AnnWindow), 1414817134, 6);
                default:
                    return true;
            }
        }

    }

}
