/*
 * Fills the screen below the status bar with three horizontal bands, red, white and red, given as
 * 0x00RRGGBB colors.
 */
using RevoluionOS.Core.Graphics.Statusbar;

namespace RevoluionOS.Core.Desktop.Wallpaper
{
    class Austria
    {
        public static Resolution.Resolution Resolution = new Resolution.Resolution();
        public static void Draw()
        {
            uint height = (Resolution.uheight - Statusbar.Statusbarheight) / 3;
            // The middle band takes the remainder of the integer division, so the bands fill the
            // area exactly: 580 free rows give bands of 193, 194 and 193.
            uint middleheight = Resolution.uheight - (Statusbar.Statusbarheight + (2 * height));
            uint width = Resolution.uwidth;

            Graphics.Formsforuse.Forms.Rectangle(0, Statusbar.Statusbarheight, width, height, 0x00FF0000);
            Graphics.Formsforuse.Forms.Rectangle(0, Statusbar.Statusbarheight + height, width, middleheight, 0x00FFFFFF);
            Graphics.Formsforuse.Forms.Rectangle(0, Resolution.uheight - height, width, height, 0x00FF0000);
        }

    }

}
