using System.Globalization;

namespace ArcShared.ArcUtils
{
    public static class UtilsNumeric
    {
        /// <summary>
        /// True when float.Parse with the invariant culture (as FrmSettings stores the value)
        /// accepts the text.
        /// </summary>
        public static bool IsFloat(string text)
        {
            float value;
            return float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
        }
    }
}
