using System;
using ArcInterfaces.Spots;
using ArcShared.ArcUtils;

namespace ArcClientEngine.ArcCaches
{
    /// <summary>
    /// The announcements received, one row each.
    /// </summary>
    public sealed class AnnCache : SpotCache
    {
        internal AnnCache()
            : base(SqlFilterType.ANNOUNCE, "AnnSpotData",
                "Time", typeof(DateTime), "DE", typeof(string), "Text", typeof(string), "Node", typeof(string))
        {
        }

        internal void AddSpot(AnnWxSpot spot)
        {
            AddRow(spot.Dts, spot.Spotter, spot.Text, spot.SpotterNode);
        }
    }
}
