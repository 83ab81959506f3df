using System;
using ArcInterfaces.Spots;
using ArcShared.ArcUtils;

namespace ArcClientEngine.ArcCaches
{
    /// <summary>
    /// The DX spots received, one row each, and their per-minute rates. Not sealed: a helper takes
    /// it as a generic constraint.
    /// </summary>
    public class DxCache : SpotCache
    {
        internal DxCache()
            : base(SqlFilterType.Dx, "DxSpotData",
                "Time", typeof(DateTime), "Freq", typeof(float), "Call", typeof(string), "DE", typeof(string),
                "Comment", typeof(string), "Band", typeof(int), "Mode", typeof(string),
                "Cty", typeof(string), "State", typeof(string), "CqZone", typeof(byte), "ItuZone", typeof(byte),
                "DeCty", typeof(string), "DeState", typeof(string), "DeCqZone", typeof(byte), "DeItuZone", typeof(byte),
                "Node", typeof(string), "Skimmer", typeof(bool), "SkimDb", typeof(byte), "SkimWpm", typeof(byte),
                "SkimCq", typeof(bool), "SkimQsy", typeof(bool), "Cq", typeof(bool), "Lotw", typeof(bool))
        {
            DxSpotRates = new DxSpotRates();
        }

        public DxSpotRates DxSpotRates { get; private set; }

        internal void AddSpot(DxSpot spot)
        {
            AddRow(spot.Dts, spot.Frequency, spot.DxCall, spot.Spotter, spot.Comment, spot.Band, spot.Mode,
                spot.Cty, spot.State, spot.CqZone, spot.ItuZone,
                spot.SpotterCty, spot.SpotterState, spot.SpotterCqZone, spot.SpotterItuZone,
                spot.SpotterNode, spot.Skimmer, spot.SkimDb, spot.SkimWpm, spot.SkimCq, spot.IsSkimQsy, spot.Cq, spot.Lotw);
            DxSpotRates.Count(spot.Skimmer);
        }
    }
}
