/*
 * Runs periodic maintenance from a one-second timer, treating each UTC minute as an early half
 * (seconds 0–29) and a late half (seconds 30–59) and running each half's work once per minute. The
 * minute modulo 10 picks one of ten slots, so each slot's work repeats every ten minutes. The
 * early half alternates member and resource cache refreshes, then calls CloseMinute on the Dx spot
 * rates every minute; the late half only dispatches to its slot.
 */
using System;
using System.Timers;
using ArcClientEngine.ArcObjs;

namespace Alerts
{
    /// <summary>
    /// 缓存管理
    /// </summary>
    internal sealed class SpotRefresher
    {
        /// <summary>
        /// Minute of the last early-half run. A half runs only when the current minute differs from
        /// its field, so the many ticks within one half do its work once.
        /// </summary>
        private int lastEarlyMinute;
        /// <summary>
        /// Minute of the last late-half run, guarded the same way as the early half.
        /// </summary>
        private int lastLateMinute;

        private readonly ArcClientObjMgr objMgr;
        private FactoryHolders.TimeState timeState;

        internal SpotRefresher(ArcClientObjMgr arcClientObjMgr)
        {
            this.timeState.StartTime = DateTime.UtcNow;
            // 99 matches no real minute (0–59), so the first tick after construction runs
            // whichever half it lands in.
            this.lastEarlyMinute = 99;
            this.lastLateMinute = 99;

            this.objMgr = arcClientObjMgr;

            #region 定时器

            System.Timers.Timer timer = new System.Timers.Timer();
            timer.Elapsed += this.OnTimerElapsed;

            timer.Interval = 1000;

            timer.Enabled = true;

            #endregion
        }

        // 定时器回调
        private void OnTimerElapsed(object sender, ElapsedEventArgs e)
        {
            DateTime time = DateTime.UtcNow;

            // Example: with lastEarlyMinute at 6, a tick at 12:07:05 runs RunEarlyUpdates(7) and
            // stores 7, so ticks up to 12:07:29 skip. The field is set before the call, so the
            // minute counts as done even if the call throws.
            if (time.Minute != lastEarlyMinute)   //每分钟前半段处理
            {
                if (time.Second < 30)
                {
                    lastEarlyMinute = time.Minute;
                    RunEarlyUpdates(time.Minute);
                }
            }

            if (time.Minute != lastLateMinute)   //每分钟后半段处理
            {
                if (time.Second >= 30)
                {
                    lastLateMinute = time.Minute;

                    RunLateUpdates(time.Minute);
                }
            }
        }

        private void RunEarlyUpdates(int min)
        {
            // Even slots refresh the member cache and odd slots the resource cache. For example,
            // minute 23 gives slot 3, which runs UpdateSlot3 and RefreshResourceCache.
            switch (min % 10)
            {
                case 0:
                    this.RunHourlyTasks();
                    this.RefreshMemberCache();
                    break;
                case 1:
                    this.RefreshCaches();
                    RefreshResourceCache();
                    break;
                case 2:
                    UpdateSlot2();
                    this.RefreshMemberCache();
                    break;
                case 3:
                    UpdateSlot3();
                    RefreshResourceCache();
                    break;
                case 4:
                    UpdateSlot4();
                    this.RefreshMemberCache();
                    break;
                case 5:
                    UpdateSlot5();
                    RefreshResourceCache();
                    break;
                case 6:
                    UpdateSlot6();
                    this.RefreshMemberCache();
                    break;
                case 7:
                    UpdateSlot7();
                    RefreshResourceCache();
                    break;
                case 8:
                    UpdateSlot8();
                    this.RefreshMemberCache();
                    break;
                case 9:
                    UpdateSlot9();
                    RefreshResourceCache();
                    break;
            }

            // 分散加载
            // 针对DxSpot进行处理
            objMgr.Caches.Dx.DxSpotRates.CloseMinute();
        }

        /// <summary>
        /// Called for the late half of each minute; unlike the early half, it only calls the slot's
        /// own method.
        /// </summary>
        private static void RunLateUpdates(int min)  //逻辑上放到每分钟处理
        {
            switch (min % 10)
            {
                case 0:
                    LateSlot0();
                    break;
                case 1:
                    LateSlot1();
                    break;
                case 2:
                    LateSlot2();
                    break;
                case 3:
                    LateSlot3();
                    break;
                case 4:
                    LateSlot4();
                    break;
                case 5:
                    LateSlot5();
                    break;
                case 6:
                    LateSlot6();
                    break;
                case 7:
                    LateSlot7();
                    break;
                case 8:
                    LateSlot8();
                    break;
                case 9:
                    LateSlot9();
                    break;
            }
        }

        private void RefreshMemberCache()
        {
        }
        private static void RefreshResourceCache()
        {
        }
        /// <summary>
        /// Reached only from slot 0, at minutes 0, 10, 20, 30, 40 and 50. It re-reads the clock:
        /// minute 30 runs the half-hour tasks, minute 0 the top-of-hour tasks, and the rest
        /// neither.
        /// </summary>
        private void RunHourlyTasks()
        {
            DateTime time = DateTime.UtcNow;

            if (time.Minute == 30) { RunHalfHourTasks(); }

            if (time.Minute == 0) { RunTopOfHourTasks(); }
        }
        /// <summary>
        /// Runs from slot 1, so expired multimedia cache entries are pruned at minutes 1, 11, 21
        /// and so on.
        /// </summary>
        private void RefreshCaches()
        {
            this.objMgr.Caches.GetMultimediaCache().PruneExpiredEntries();
        }
        private static void UpdateSlot2() { }
        private static void UpdateSlot3() { }
        private static void UpdateSlot4() { }
        private static void UpdateSlot5() { }
        private static void UpdateSlot6() { }
        private static void UpdateSlot7() { }
        private static void UpdateSlot8() { }
        private static void UpdateSlot9() { }
        private static void LateSlot0() { }
        private static void LateSlot1() { }
        private static void LateSlot2() { }
        private static void LateSlot3() { }
        private static void LateSlot4() { }
        private static void LateSlot5() { }
        private static void LateSlot6() { }
        private static void LateSlot7() { }
        private static void LateSlot8() { }
        private static void LateSlot9() { }
        private static void RunTopOfHourTasks() { }
        private static void RunHalfHourTasks() { }
    }
}
