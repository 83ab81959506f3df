using System;

namespace ArcInterfaces.Spots
{
    /// <summary>
    /// One DX spot as the node sends it; DxSpotExt.DeserializeClient fills it from a record line.
    /// Not sealed: helpers take it as a generic constraint.
    /// </summary>
    public class DxSpot
    {
        /// <summary>Frequency in kHz.</summary>
        public float Frequency { get; set; }
        public string DxCall { get; set; }
        public string Spotter { get; set; }
        /// <summary>Time of the spot, UTC.</summary>
        public DateTime Dts { get; set; }
        public string Comment { get; set; }
        /// <summary>Band in metres (20 for 14 MHz), 0 when the node sent none.</summary>
        public int Band { get; set; }
        public string Mode { get; set; }
        /// <summary>DXCC prefix of the DX station's country (the DxccCache key).</summary>
        public string Cty { get; set; }
        public string State { get; set; }
        public byte CqZone { get; set; }
        public byte ItuZone { get; set; }
        public string SpotterCty { get; set; }
        public string SpotterState { get; set; }
        public byte SpotterCqZone { get; set; }
        public byte SpotterItuZone { get; set; }
        public string SpotterNode { get; set; }
        public bool Skimmer { get; set; }
        public byte SkimDb { get; set; }
        public byte SkimWpm { get; set; }
        public bool SkimCq { get; set; }
        public bool IsSkimQsy { get; set; }
        public bool Cq { get; set; }
        public bool Lotw { get; set; }
    }
}
