using ArcInterfaces.Spots;

namespace ArcShared.ExtensionMethods
{
    public static class AnnWxSpotExt
    {
        /// <summary>
        /// Reads one announcement or WX record line (fields separated by '^'):
        /// ANN or WX ^ spotter ^ time UTC (yyyy-MM-dd HH:mm[:ss]) ^ text ^ spotter node.
        /// The node may be missing. A line that does not fit throws FormatException.
        /// </summary>
        public static void DeserializeClient(this AnnWxSpot spot, string line)
        {
            string[] f = DxSpotExt.Fields(line, 4, "ANN", "WX");
            spot.Spotter = f[1];
            spot.Dts = DxSpotExt.Time(f[2]);
            spot.Text = f[3];
            spot.SpotterNode = DxSpotExt.Text(f, 4);
        }

        /// <summary>
        /// Reads one WWV record line (fields separated by '^'):
        /// WWV ^ spotter ^ time UTC (yyyy-MM-dd HH:mm[:ss]) ^ SFI ^ A ^ K ^ forecast ^ spotter node.
        /// Forecast and node may be missing. A line that does not fit throws FormatException.
        /// </summary>
        public static void DeserializeClient(this WwvSpot spot, string line)
        {
            string[] f = DxSpotExt.Fields(line, 6, "WWV");
            spot.Spotter = f[1];
            spot.Dts = DxSpotExt.Time(f[2]);
            spot.Sfi = f[3];
            spot.A = f[4];
            spot.K = f[5];
            spot.Forecast = DxSpotExt.Text(f, 6);
            spot.SpotterNode = DxSpotExt.Text(f, 7);
        }
    }
}
