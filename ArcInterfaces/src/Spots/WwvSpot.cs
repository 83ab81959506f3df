using System;

namespace ArcInterfaces.Spots
{
    /// <summary>
    /// One WWV propagation report; AnnWxSpotExt.DeserializeClient fills it from a record line. The
    /// values are kept as the node sent them.
    /// </summary>
    public class WwvSpot
    {
        public string Spotter { get; set; }
        /// <summary>Time of the report, UTC.</summary>
        public DateTime Dts { get; set; }
        public string Sfi { get; set; }
        public string A { get; set; }
        public string K { get; set; }
        public string Forecast { get; set; }
        public string SpotterNode { get; set; }
    }
}
