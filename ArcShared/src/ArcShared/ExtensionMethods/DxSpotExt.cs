using System;
using System.Globalization;
using ArcInterfaces.Spots;

namespace ArcShared.ExtensionMethods
{
    public static class DxSpotExt
    {
        /// <summary>
        /// Reads one DX record line from the node: fields separated by '^', in this order:
        /// DX ^ frequency kHz ^ DX call ^ spotter ^ time UTC (yyyy-MM-dd HH:mm[:ss]) ^ comment ^
        /// band m ^ mode ^ DX country prefix ^ DX state ^ DX CQ zone ^ DX ITU zone ^ spotter country ^
        /// spotter state ^ spotter CQ zone ^ spotter ITU zone ^ spotter node ^ skimmer ^ skimmer dB ^
        /// skimmer wpm ^ skimmer CQ ^ skimmer QSY ^ CQ ^ LoTW.
        /// The first five are required; later ones may be missing or empty (empty text, 0, false).
        /// Flags are 1 for true. A line that does not fit throws FormatException.
        /// </summary>
        public static void DeserializeClient(this DxSpot spot, string line)
        {
            string[] f = Fields(line, 5, "DX");
            spot.Frequency = float.Parse(f[1], CultureInfo.InvariantCulture);
            spot.DxCall = f[2];
            spot.Spotter = f[3];
            spot.Dts = Time(f[4]);
            spot.Comment = Text(f, 5);
            spot.Band = Text(f, 6).Length > 0 ? int.Parse(f[6], CultureInfo.InvariantCulture) : 0;
            spot.Mode = Text(f, 7);
            spot.Cty = Text(f, 8);
            spot.State = Text(f, 9);
            spot.CqZone = Number(f, 10);
            spot.ItuZone = Number(f, 11);
            spot.SpotterCty = Text(f, 12);
            spot.SpotterState = Text(f, 13);
            spot.SpotterCqZone = Number(f, 14);
            spot.SpotterItuZone = Number(f, 15);
            spot.SpotterNode = Text(f, 16);
            spot.Skimmer = Text(f, 17) == "1";
            spot.SkimDb = Number(f, 18);
            spot.SkimWpm = Number(f, 19);
            spot.SkimCq = Text(f, 20) == "1";
            spot.IsSkimQsy = Text(f, 21) == "1";
            spot.Cq = Text(f, 22) == "1";
            spot.Lotw = Text(f, 23) == "1";
        }

        /// <summary>
        /// The spot as a cluster line: "DX de SPOTTER:  freq  CALL  comment  HHMMZ".
        /// </summary>
        public static string GetUserString(this DxSpot spot)
        {
            return string.Format(CultureInfo.InvariantCulture, "DX de {0,-10}{1,8:0.0}  {2,-13}{3,-31}{4:HHmm}Z",
                spot.Spotter + ":", spot.Frequency, spot.DxCall, spot.Comment, spot.Dts);
        }

        /// <summary>
        /// Splits a record line; the first field must be one of the tags and at least
        /// <paramref name="required"/> fields must be present.
        /// </summary>
        internal static string[] Fields(string line, int required, params string[] tags)
        {
            string[] f = line.Split('^');
            if (f.Length < required || Array.IndexOf(tags, f[0]) < 0)
                throw new FormatException("Not a " + string.Join("/", tags) + " record: " + line);
            return f;
        }

        internal static string Text(string[] f, int i)
        {
            return i < f.Length ? f[i].Trim() : string.Empty;
        }

        internal static DateTime Time(string text)
        {
            return DateTime.Parse(text, CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal);
        }

        private static byte Number(string[] f, int i)
        {
            return Text(f, i).Length > 0 ? byte.Parse(f[i], CultureInfo.InvariantCulture) : (byte)0;
        }
    }
}
