using System;

using RevoluionOS.Core.Graphics.Font;

namespace RevoluionOS.Core.Apps
{
    /// <summary>
    /// The time and the date, from the machine's clock.
    /// </summary>
    class Clock
    {
        /// <summary>
        /// Writes the time as HH:MM in Ownfont10x11, 50 pixels wide.
        /// </summary>
        public static void Time(uint x, uint y, uint color)
        {
            Ownfont10x11.ConvertText(DateTime.Now.ToString("HH:mm"), x, y, color);
        }

        /// <summary>
        /// Writes the date as DD.MM.YYYY in Ownfont7x8, 70 pixels wide.
        /// </summary>
        public static void Date(uint x, uint y, uint color)
        {
            Ownfont7x8.ConvertText(DateTime.Now.ToString("dd.MM.yyyy"), x, y, color);
        }
    }
}
