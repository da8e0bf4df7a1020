namespace RevoluionOS.Core.Resolution.Driver
{
    /// <summary>
    /// The screen: its driver and mode, and the drawing that Forms hands on. Everything is drawn
    /// through Handler.SetPixel and clipped to the mode.
    /// </summary>
    internal class Screen
    {
        public enum Driver { VMWareSVGA }
        public enum Resolutions { Resolution3_800 }

        static VMware VMware;
        static int Width;
        static int Height;

        public static void SetDriver(Driver driver)
        {
            if (driver == Driver.VMWareSVGA)
            {
                VMware = new VMware();
            }
        }

        /// <summary>Resolution3_800 is 800 by 600, as Resolution holds.</summary>
        public static void SetMode(Resolutions mode)
        {
            Resolution resolution = new Resolution();
            Width = resolution.width;
            Height = resolution.height;
            VMware.SetMode(resolution.uwidth, resolution.uheight);
        }

        public static void Update()
        {
            VMware.Update();
        }

        public static void DrawRectangle(int x, int y, int width, int height, int color)
        {
            long right = System.Math.Min((long)x + width, Width);
            long bottom = System.Math.Min((long)y + height, Height);
            for (long j = System.Math.Max(y, 0); j < bottom; j++)
            {
                for (long i = System.Math.Max(x, 0); i < right; i++)
                {
                    Handler.SetPixel((int)i, (int)j, color);
                }
            }
        }

        /// <summary>Draws the entries that are 1 in color and leaves 0.</summary>
        public static void DrawFrameColor(uint[] frame, int width, int length, int x, int y, int color)
        {
            DrawFrame(frame, width, length, x, y, color);
        }

        /// <summary>Draws 1 black and 2 white, and leaves 0.</summary>
        public static void DrawFrameBlackAndWhite(uint[] frame, int width, int length, int x, int y)
        {
            DrawFrame(frame, width, length, x, y, 0x000000, 0xFFFFFF);
        }

        public static void DrawFrame2Colors(uint[] frame, int width, int length, int x, int y, int color1, int color2)
        {
            DrawFrame(frame, width, length, x, y, color1, color2);
        }

        public static void DrawFrame3Colors(uint[] frame, int width, int length, int x, int y, int color1, int color2, int color3)
        {
            DrawFrame(frame, width, length, x, y, color1, color2, color3);
        }

        public static void DrawFrame4Colors(uint[] frame, int width, int length, int x, int y, int color1, int color2, int color3, int color4)
        {
            DrawFrame(frame, width, length, x, y, color1, color2, color3, color4);
        }

        /// <summary>
        /// Reads the array row by row, width entries a row and length rows, and draws entry k in
        /// colors[k - 1]; 0, and any entry with no colour, is left as it is.
        /// </summary>
        static void DrawFrame(uint[] frame, int width, int length, int x, int y, params int[] colors)
        {
            for (int row = 0; row < length; row++)
            {
                for (int column = 0; column < width; column++)
                {
                    uint entry = frame[row * width + column];
                    if (entry > 0 && entry <= colors.Length)
                    {
                        DrawRectangle(x + column, y + row, 1, 1, colors[entry - 1]);
                    }
                }
            }
        }
    }
}
