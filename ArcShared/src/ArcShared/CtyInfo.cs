using System.Globalization;
using System.IO;
using System.Reflection;

namespace ArcShared
{
    /// <summary>
    /// One country of cty.dat. The header line holds eight fields, each ended by ':':
    /// name, CQ zone, ITU zone, continent, latitude, longitude (+ for West), time offset and the
    /// primary prefix ("England: 14: 27: EU: 52.77: 1.47: 0.0: G:"). The prefix lines that follow
    /// may carry overrides, read by CtyCache with the Scrub helpers below.
    /// </summary>
    public class CtyInfo
    {
        public string Cty { get; set; }
        public byte CqZone { get; set; }
        public byte ItuZone { get; set; }
        public string Continent { get; set; }
        public float Latitude { get; set; }
        public float Longitude { get; set; }
        public string TimeOffset { get; set; }

        /// <summary>Distance from the station, set by CtyHdgDistCache.UpdateHeadingRange.</summary>
        public float Dist { get; set; }

        /// <summary>Heading from the station, set by CtyHdgDistCache.UpdateHeadingRange.</summary>
        public float Heading { get; set; }

        /// <summary>The continent under its short name.</summary>
        public string Cont
        {
            get { return Continent; }
        }

        /// <summary>
        /// Parses a header line. A line with fewer than seven fields throws
        /// IndexOutOfRangeException and a bad number FormatException, so the caller drops it.
        /// </summary>
        public CtyInfo(string header)
        {
            var fields = header.Split(':');
            Cty = fields[0].Trim();
            CqZone = ScrubZone(fields[1]);
            ItuZone = ScrubZone(fields[2]);
            Continent = ScrubInfo(fields[3]);
            Latitude = ParseFloat(fields[4]);
            Longitude = ParseFloat(fields[5]);
            TimeOffset = ScrubTimeOffset(fields[6]);
        }

        /// <summary>A copy, so overrides for one prefix leave the country entry as it is.</summary>
        public CtyInfo(CtyInfo other)
        {
            Cty = other.Cty;
            CqZone = other.CqZone;
            ItuZone = other.ItuZone;
            Continent = other.Continent;
            Latitude = other.Latitude;
            Longitude = other.Longitude;
            TimeOffset = other.TimeOffset;
            Dist = other.Dist;
            Heading = other.Heading;
        }

        /// <summary>A zone, from "(5)" or "[8]" overrides or a header field: "5" gives 5.</summary>
        public static byte ScrubZone(string text)
        {
            return byte.Parse(text.Trim(), CultureInfo.InvariantCulture);
        }

        /// <summary>The latitude of a "lat/lon" override ("&lt;42.5/71.2&gt;" holds "42.5/71.2").</summary>
        public static float ScrubLat(string text)
        {
            return ParseFloat(text.Split('/')[0]);
        }

        /// <summary>The longitude of a "lat/lon" override, + for West as in the header.</summary>
        public static float ScrubLon(string text)
        {
            return ParseFloat(text.Split('/')[1]);
        }

        /// <summary>A continent ("{NA}" override or header field), trimmed and upper case.</summary>
        public static string ScrubInfo(string text)
        {
            return text.Trim().ToUpperInvariant();
        }

        /// <summary>A time offset ("~-5.0~" override or header field), trimmed.</summary>
        public static string ScrubTimeOffset(string text)
        {
            return text.Trim();
        }

        /// <summary>
        /// The folder the assembly was loaded from.
        /// </summary>
        [System.Security.SecuritySafeCritical]
        internal static string GetAssemblyFolder(object assembly, int key1, int key2)
        {
            return Path.GetDirectoryName(((Assembly)assembly).Location);
        }

        private static float ParseFloat(string text)
        {
            return float.Parse(text.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture);
        }
    }
}
