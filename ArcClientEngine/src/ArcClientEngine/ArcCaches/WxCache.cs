using System;
using ArcInterfaces.Spots;
using ArcShared.ArcUtils;

namespace ArcClientEngine.ArcCaches
{
    /// <summary>
    /// The WX lines received, one row each.
    /// </summary>
    public sealed class WxCache : SpotCache
    {
        internal WxCache()
            : base(SqlFilterType.ANNOUNCE, "WxSpotData",
                "Time", typeof(DateTime), "DE", typeof(string), "Text", typeof(string), "Node", typeof(string))
        {
        }

        internal void AddSpot(AnnWxSpot spot)
        {
            AddRow(spot.Dts, spot.Spotter, spot.Text, spot.SpotterNode);
        }
    }
}
