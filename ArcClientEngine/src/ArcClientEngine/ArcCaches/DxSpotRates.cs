using System.Collections.Generic;
using System.IO;
using System.Security;
using log4net;

namespace ArcClientEngine.ArcCaches
{
    /// <summary>
    /// Spots received per minute, DX (from people) and skimmer apart, for the last hour. DxCache
    /// counts each spot; SpotRefresher closes the minute once a minute through CloseMinute.
    /// </summary>
    public sealed class DxSpotRates
    {
        /// <summary>Minutes kept.</summary>
        internal const int History = 60;
        private readonly object sync = new object();
        private readonly List<int> dxRates = new List<int>();
        private readonly List<int> skimmerRates = new List<int>();
        private int dxCount;
        private int skimmerCount;

        /// <summary>DX spots a minute, oldest first; the last entry is the latest closed minute.</summary>
        public int[] DxRates
        {
            get { lock (sync) return dxRates.ToArray(); }
        }

        /// <summary>Skimmer spots a minute, oldest first.</summary>
        public int[] SkimmerRates
        {
            get { lock (sync) return skimmerRates.ToArray(); }
        }

        internal void Count(bool skimmer)
        {
            lock (sync)
            {
                if (skimmer) skimmerCount++;
                else dxCount++;
            }
        }

        /// <summary>
        /// Closes the current minute: its counts become the newest entries and counting restarts.
        /// </summary>
        internal void CloseMinute()
        {
            lock (sync)
            {
                Close(dxRates, dxCount);
                Close(skimmerRates, skimmerCount);
                dxCount = skimmerCount = 0;
            }
        }

        private static void Close(List<int> rates, int count)
        {
            rates.Add(count);
            if (rates.Count > History)
                rates.RemoveAt(0);
        }

        [SecuritySafeCritical]
        internal static ILog GetLogger<T>(T name, int key1, int key2) where T : class
        {
            return LogManager.GetLogger((string)(object)name);
        }

        [SecuritySafeCritical]
        internal static string ReadLine<T>(T reader, int key1, int key2) where T : TextReader
        {
            return reader.ReadLine();
        }
    }
}
