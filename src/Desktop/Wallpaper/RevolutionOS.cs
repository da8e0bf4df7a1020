/*
 * Draws desktop artwork: a logo at a fixed position, and a stepped shape built from one-pixel-high
 * rectangles.
 */
using RevoluionOS.Core.Resolution.Driver;

namespace RevoluionOS.Core.Desktop.Wallpaper
{
    internal class RevolutionOS
    {
        public static void Draw()
        {
            RevoluionOS.Core.Graphics.Logo_bg.Logo(185, 106);
        }

        /// <summary>
        /// Each pass draws a row one pixel higher, one narrower and one further right, keeping the
        /// right edge fixed. For example, width 4, height 3, x 0, y 10 gives rows at y 13, 12 and
        /// 11, with widths 4, 3 and 2.
        /// </summary>
        public static void Icon(uint width, uint height, uint x, uint y, int color)
        {
            for (uint i = 0; i != height; i++)
            {
                Graphics.Formsforuse.Forms.Rectangle(x, y + height, width, 1, color);
                width--;
                x++;
                y--;
            }
        }
    }
}
