/*
 * Draws the boot logo: a centered triangle built from one-pixel rows in color 255, with the title
 * and version text over it and a credit line at the bottom of the screen. Everything is positioned
 * from a fresh Resolution and the requested width and height.
 */
using RevoluionOS.Core.Graphics.Font;
using RevoluionOS.Core.Graphics.Formsforuse;
using RevoluionOS.Core.Resolution;

namespace RevoluionOS.Core.Graphics
{
    class Logo_bg
    {

        public static void Logo(uint width, uint height)
        {            
            Resolution.Resolution Resolution = new Resolution.Resolution();

            uint h, w;
            int counter = 1;

            // Centers the figure plus 10 pixels of space vertically, and y is the figure's bottom
            // row.
            uint y = ((uint)Resolution.height - height - 10) / 2 + height;
            uint x = ((uint)Resolution.width - width) / 2;

            Forms.Rectangle(x, y, width, 1, 255);

            w = x + 1;
            h = y - 1;
            width = width - 1;

            // Each pass draws a row one pixel higher, one pixel further right and one pixel
            // shorter. The right edge stays at x + width while the left edge steps in, giving
            // height rows including the base.
            while (height != (uint)counter)
            {
                counter++;
                Forms.Rectangle(w, h, width, 1, 255);
                w = w + 1;
                h = h - 1;
                width = width - 1;
            }
            x = x + 17;
            y = y - 16;

            Ownfont14x16.ConvertText("RevolutionOS", x, y, 16777215);
            x = x + 138;
            y = y + 18;

            Ownfont7x8.ConvertText("0.0.0.1", x, y, 16777215);

            y = ((uint)Resolution.height - 8);
            // Centers the 117-pixel credit line horizontally; the 7 by 7 symbol is drawn one pixel
            // lower than the text beside it.
            x = ((uint)Resolution.width - 117) / 2;
            y = y + 1;

            Ownfont5x5.DrawTextSpecial(Ownfont5x5.Copyright, 7, 7, x, y, 16777215);
            y = y - 1;
            Ownfont7x8.ConvertText("  Lumen Studio", x, y, 16777215);
        }
    }
}
