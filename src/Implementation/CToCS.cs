/*
 * Turns native numbers back into managed values: day or minute counts since 1 January 1980 become
 * dates, and a packed red-green-blue integer becomes a color.
 */
using System;
using System.Drawing;

namespace Mops
{
    class CToCs
    {
        /// <summary>
        /// The four-argument TimeSpan constructor takes days first, so the ticks value is counted
        /// as days, exactly as in DateTimeFromDays.
        /// </summary>
        internal static DateTime DateTimeFromTicks(long ticks)
        {
            DateTime epocheDate = new DateTime(1980, 1, 1);
            TimeSpan span = new TimeSpan((int)ticks, 0, 0, 0);

            return (epocheDate + span);
        }
        internal static DateTime DateTimeFromDays(uint days)
        {
            DateTime epocheDate = new DateTime(1980, 1, 1);
            TimeSpan span = new TimeSpan((int)days, 0, 0, 0);
            return (epocheDate + span);
        }

        internal static DateTime DateTimeFromMinutes(uint minutes)
        {
            DateTime epocheDate = new DateTime(1980, 1, 1);
            TimeSpan span = new TimeSpan(0, (int)minutes, 0);
            return (epocheDate + span);

        }
        internal static Color ColorFromRgb(uint rgb)
        {
            byte red = (byte)(rgb);
            byte green = (byte)(rgb >> 8);
            byte blue = (byte)(rgb >> 16);
            // Alpha is fixed at 255, so 0x030201 yields a fully opaque color with R=1, G=2, B=3.
            return Color.FromArgb(255, red, green, blue);
        }
    }
}
