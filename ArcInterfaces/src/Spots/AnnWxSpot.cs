using System;

namespace ArcInterfaces.Spots
{
    /// <summary>
    /// One announcement or WX line; AnnWxSpotExt.DeserializeClient fills it from a record line.
    /// </summary>
    public class AnnWxSpot
    {
        public string Spotter { get; set; }
        /// <summary>Time of the line, UTC.</summary>
        public DateTime Dts { get; set; }
        public string Text { get; set; }
        public string SpotterNode { get; set; }
    }
}
