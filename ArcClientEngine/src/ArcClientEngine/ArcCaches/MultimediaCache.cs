/*
 * Detects repeated spots and ages out old records through one concurrent dictionary shared by both
 * methods. IsDuplicate stores a first-seen UTC time under a key built from three values taken from
 * the spot. PruneExpiredEntries later drops keys whose stored time falls before a cutoff computed
 * from the current time.
 */
using Alerts;
using ArcClientEngine.ArcCfg;
using ArcClientEngine.ArcCfg.OldHighlightCode;
using ArcHelpers;
using ArcInterfaces;
using ArcInterfaces.Filters;
using ArcInterfaces.Spots;
using ArcShared;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace ArcClientEngine.ArcCaches {
    public sealed class MultimediaCache {
        ConcurrentDictionary<string, DateTime> duplicates;
        internal static byte[] sharedBuffer;

        internal MultimediaCache() {
            duplicates = new ConcurrentDictionary<string, DateTime>();
        }

        /// <summary>
        /// TryAdd fails only when the key already exists, so a repeat returns true and keeps the
        /// original timestamp rather than refreshing it.
        /// </summary>
        internal bool IsDuplicate(DxSpot spot) {
            string key = HighlightCqZoneCfg.ConcatValues<object, object, object>(ConfigWatcher.GetDxCall(spot, 864, 854), DelegateInvoker.GetBand(spot, 300, 332), HighlightCfg.ExtractSpotText(spot, 557, 526), 702, 743);
            return !duplicates.TryAdd(key, DateTime.UtcNow);
        }

        internal void PruneExpiredEntries() {
            int expired = 0;
            DateTime utcNow = HighlightCountyCfg.GetUtcTimestamp(309, 'ĺ');
            DateTime now = LayoutHelper.OffsetTime(ref utcNow, -10d, 868, 825);
            // ConcurrentDictionary allows TryRemove while it is being enumerated, so expired keys
            // are removed in place without taking a copy first.
            foreach (var kvp in duplicates) {
                DateTime value = kvp.Value;
                if (DxEmailCfg.IsEarlier(value, now, '\u000F', 31)) {
                    expired++;
                    DateTime dt;
                    duplicates.TryRemove(kvp.Key, out dt);
                }
            }
        }
    }
}
