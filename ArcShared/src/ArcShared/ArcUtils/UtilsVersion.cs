using System;
using System.Reflection;

namespace ArcShared.ArcUtils
{
    /// <summary>
    /// The program's version, from the assembly version.
    /// </summary>
    public static class UtilsVersion
    {
        public static Version Version
        {
            get { return Assembly.GetExecutingAssembly().GetName().Version; }
        }

        /// <summary>Major and minor: "1.0".</summary>
        public static string ShortVersion
        {
            get { return Version.ToString(2); }
        }

        /// <summary>All four parts and the process width: "1.0.0.0 (64-bit)".</summary>
        public static string LongVersionAndBits
        {
            get { return Version + (Environment.Is64BitProcess ? " (64-bit)" : " (32-bit)"); }
        }
    }
}
