/*
 * Plays sound alerts and spoken announcements for incoming DX spots. When alert or full announce
 * is enabled, a spot that passes the multimedia filter and is not a duplicate first plays the
 * alert file. Full announce then speaks the spot on a new thread by playing one sound file per
 * character. Init must run before ProcessSpot, because it builds the filter and both paths. The
 * shared request object carries the manager, alert path, last announce time and the spot handed to
 * the announce thread.
 */
using System;
using System.Globalization;
using System.IO;
using System.Media;
using System.Reflection;
using System.Threading;
using Alerts;
using ArcClientEngine.ArcCfg;
using ArcClientEngine.ArcCfg.Filters;
using ArcClientEngine.ArcCfg.OldHighlightCode;
using ArcClientEngine.ArcCaches;
using ArcClientEngine.ArcForms;
using ArcClientEngine.ArcObjs;
using ArcInterfaces.Spots;

namespace ArcClientEngine.ArcIo
{
    public sealed class MultimediaIo
    {
        string _announceDir;
        string _filter;
        Thread _doSound;
        private static readonly log4net.ILog Log = log4net.LogManager.GetLogger(WxFilters.DecodeString(1, typeof(DxClusterNetwork), 1134378636));

        /// <summary>
        /// Timestamp starts at MinValue, so the first announce is never throttled.
        /// </summary>
        DelegateInvoker.SpotRequest _data;

        internal MultimediaIo(ArcClientObjMgr objMgr)
        {
            _data = new DelegateInvoker.SpotRequest { Timestamp = DateTime.MinValue, Manager = objMgr };
        }

        public void Init()
        {
            _filter = WxFilters.BuildSqlFilter<string>(_data.Manager.Cfg.Multimedia.MultimediaFilter, ArcShared.ArcUtils.SqlFilterType.filterNone, 696, 'ʱ');

            string baseDir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

            _data.Name = baseDir + WxFilters.DecodeString(0, typeof(DxClusterNetwork), 1134378727) +
                _data.Manager.Cfg.Multimedia.AlertFile;

            _announceDir = baseDir + HighlightCtyCfg.DecodeString(typeof(ReportHelpers), 1414817479, 5);
        }

        internal void ProcessSpot(DxSpot spot)
        {
            if (!_data.Manager.Cfg.Multimedia.Alert && !_data.Manager.Cfg.Multimedia.FullAnnounce)
            {
                return;
            }

            try
            {
                // The filter is judged against the newest row of the Dx cache, not against the
                // spot argument.
                bool matches = _data.Manager.Caches.Dx.NewestRowPasses(_filter);
                if (!matches)
                {
                    return;
                }

                bool duplicate = _data.Manager.Caches.GetMultimediaCache().IsDuplicate(spot);
                if (duplicate)
                {
                    return;
                }

                if (_data.Manager.Cfg.Multimedia.Alert)
                {
                    // PlaySync blocks, so the alert finishes before any announce thread starts.
                    PlaySound(_data.Name);
                }

                if (_data.Manager.Cfg.Multimedia.FullAnnounce)
                {
                    TimeSpan elapsed = DateTime.UtcNow - _data.Timestamp;
                    // With an announce at 12:00:00, a spot at 12:00:10 (10 s) is skipped and one
                    // at 12:00:15 is announced; skipped spots do not reset Timestamp.
                    if (elapsed.TotalSeconds >= 15)
                    {
                        _data.Timestamp = DateTime.UtcNow;
                        _data.Spot = spot;
                        StartAnnounce();
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the message is logged, so processing goes on with the next spot.
                Log.Error(ex.Message);
            }
        }

        void StartAnnounce()
        {
            // Earlier announce threads are not waited for; the field keeps only the newest one.
            var thread = new Thread(new ThreadStart(AnnounceSpot));
            thread.Priority = ThreadPriority.Normal;
            thread.Name = WxFilters.DecodeString(2, typeof(WwvCache), 1134378695);
            _doSound = thread;

            _doSound.Start();
        }

        void PlaySound(string file)
        {
            var player = new SoundPlayer(file);
            player.PlaySync();
        }

        void AnnounceSpot()
        {
            // An exception here would end the program from this thread: a missing file is logged.
            try
            {
                // Speaks the call sign, a fixed sound, the frequency, then a closing sound, in
                // that order.
                AnnounceText(ConfigWatcher.GetDxCall<DxSpot>(_data.Spot, 171, 157));
                PlaySound(_announceDir + UserInfo.DecodeString(null, 650259694, 5, null));

                // For example, 14025.5 becomes "14025.5", which plays seven files, and '.' uses
                // its own file.
                float frequency = ClientCfg.GetFrequency<DxSpot>(_data.Spot, 'ʹ', 686);
                // The float is spoken via its invariant string ('.' has its own file), one
                // character at a time.
                AnnounceText(frequency.ToString(CultureInfo.InvariantCulture));

                PlaySound(_announceDir + WxFilters.DecodeString(3, typeof(DelegateInvoker), 1134378677));
            }
            catch (Exception ex)
            {
                Log.Error(ex.Message);
            }
        }

        void AnnounceText(string text)
        {
            // Empty text plays nothing.
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];

                AnnounceChar(c);
            }
        }

        /// <summary>
        /// '.' and '/' have their own files; any other character maps to a file named after the
        /// character itself under _announceDir.
        /// </summary>
        void AnnounceChar(char c)
        {
            string file = string.Empty;

            switch (c)
            {
                case '.':
                    file = _announceDir + WxFilters.DecodeString(8, typeof(HighlightCfg.DotSoundFileToken), 1134378656);
                    break;
                case '/':
                    file = _announceDir + WxFilters.DecodeString(2, typeof(HighlightCfg.SlashSoundFileToken), 1134378654);
                    break;
                default:
                    // For example, '7' plays _announceDir + "7" + the string returned by
                    // LookupString.
                    file = _announceDir + c + ConnectSettings.LookupString(5, c, 1697221052);
                    break;
            }

            PlaySound(file);
        }
    };
}
