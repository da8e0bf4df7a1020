using RevoluionOS.Core.Graphics.Font;

namespace RevoluionOS.Core.Desktop.Apps
{
    class About
    {
        public static bool AboutOpen = false;
        public static Resolution.Resolution Resolution = new Resolution.Resolution();
        public static uint height = 90;
        public static uint width = 220;
        public static uint x = (Resolution.uwidth - width) / 2;
        public static uint y = (Resolution.uheight - height) / 2;

        public static void Draw()
        {
            Program.DrawSmall("About", x, y, height, width);
            Program.DrawClose();

            Ownfont14x16.ConvertText("RevolutionOS", Program.Contentx + 2, Program.Contenty + 2, 0);
            Ownfont10x11.ConvertText("Version 0.0.0.1", Program.Contentx + 2, Program.Contenty + 24, 0);
            Ownfont5x5.DrawTextSpecial(Ownfont5x5.Copyright, 7, 7, Program.Contentx + 2, Program.Contenty + 43, 0);
            Ownfont10x11.ConvertText("Lumen Studio", Program.Contentx + 12, Program.Contenty + 43, 0);
        }

        /// <summary>
        /// The close box closes the window.
        /// </summary>
        public static void Clicks()
        {
            if (Core.Desktop.Mouse.LeftClick((int)(x + width) - 17, (int)y + 6, 10, 10))
            {
                AboutOpen = false;
            }
        }
    }
}
