using System;
using System.Diagnostics;
using System.IO;

namespace ArcShared.ArcUtils
{
    /// <summary>
    /// Measures how long a job takes; ToString gives the elapsed time for the log line.
    /// </summary>
    public class PrecisionTimer
    {
        private readonly Stopwatch _watch = new Stopwatch();

        public void Start()
        {
            _watch.Reset();
            _watch.Start();
        }

        public void Stop()
        {
            _watch.Stop();
        }

        /// <summary>
        /// Time from Start to Stop, or to now while still running.
        /// </summary>
        public override string ToString()
        {
            return _watch.Elapsed.TotalMilliseconds.ToString("0.000", System.Globalization.CultureInfo.InvariantCulture) + " ms";
        }

        /// <summary>
        /// The date a log file was last written, in local time.
        /// </summary>
        [System.Security.SecuritySafeCritical]
        internal static DateTime GetLastWriteTime(FileInfo file, int key, char seed)
        {
            return file.LastWriteTime;
        }
    }
}
