/*
 * Time helpers: IsTimeUp checks whether a set number of seconds has passed since a start given in
 * DateTime ticks, and WaitTime waits while pumping window messages.
 */
using System;

namespace Milavel.General.WinFramework.Utils
{
    /// <summary>
    /// 時間ユーティリティ
    /// </summary>
    public static class CgTimeUtil
    {
        /// <summary>
        /// 指定時間を経過したか
        /// </summary>
        public static bool IsTimeUp(double setsec, double startsec)
        {
            DateTime dt = DateTime.Now;
            double ds = dt.Ticks;

            // A tick is 100 ns, so 10,000,000 ticks make a second; a start 25,000,000 ticks ago
            // gives 2.5.
            double diff =(ds - startsec) / (10 * 1000 * 1000);
            if (diff >= setsec)
                return true;
            return false;
        }

        /// <summary>
        /// 指定時間待つ
        /// </summary>
        public static void WaitTime(int millisecond)
        {
            DateTime dt = DateTime.Now;

            while (DateTime.Now.Subtract(dt).TotalMilliseconds < millisecond)
            {
                // Lets pending window messages run on each pass so the UI keeps responding during
                // the wait.
                System.Windows.Forms.Application.DoEvents();
            }
        }
    }
}
