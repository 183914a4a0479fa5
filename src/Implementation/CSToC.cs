/*
 * Packs managed colors and dates into unsigned numbers: colors as red-green-blue bytes, dates as
 * whole minutes or days since 1 January 1980.
 */
using System;
using System.Drawing;

namespace Mops
{
    class CsToC
    {
        internal static uint RgbFromColor(Color color)
        {
            // Red lands in the low byte, green in the next and blue in the third, and alpha is
            // dropped: R=1, G=2, B=3 gives 0x030201.
            return (uint)(color.R + (color.G << 8) + (color.B << 16));
        }
        internal static uint MinutesFromDateTime(DateTime value)
        {
            DateTime epocheDate = new DateTime(1980, 1, 1);
            return (uint)((value - epocheDate).TotalMinutes);
        }

        internal static uint DaysFromDateTime(DateTime value)
        {
            DateTime epocheDate = new DateTime(1980, 1, 1);
            return (uint)((value - epocheDate).TotalDays);
        }
        internal static DateTime DateTimeFromMinutes(uint minutes)
        {
            DateTime epocheDate = new DateTime(1980, 1, 1);
            TimeSpan span = new TimeSpan(0, (int)minutes, 0);

            return (epocheDate + span);
        }
    }
}
