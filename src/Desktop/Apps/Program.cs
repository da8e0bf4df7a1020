/*
 * Draws the desktop's fixed UI shapes through Forms.Rectangle, which every layout here uses as x,
 * y, width, height and colour. Draw frames the whole screen from Resolution, and DrawSmall draws a
 * titled window and records its content origin and its X, Y and Width. DrawClose and
 * DrawErrorMessage read that recorded state, so they must follow a DrawSmall call;
 * DrawErrorMessage makes that call itself. DrawTextField and DrawButton draw bordered boxes.
 */
using System.Drawing;
using System;

using RevoluionOS.Core.Graphics;
using RevoluionOS.Core.Graphics.Font;
using RevoluionOS.Core.Graphics.Formsforuse;
using RevoluionOS.Core.Resolution;
using RevoluionOS.Core.Keyboard;

using Cosmos.System.FileSystem;
using Cosmos.System.FileSystem.VFS;
using Cosmos.System.FileSystem.Listing;
using Cosmos.HAL;
using Cosmos.Common;
using Cosmos.Core;

namespace RevoluionOS.Core.Desktop.Apps
{
    class Program
    {
        /// <summary>
        /// Shared screen size, read by Draw and by the centring in DrawErrorMessage.
        /// </summary>
        public static RevoluionOS.Core.Resolution.Resolution Resolution = new RevoluionOS.Core.Resolution.Resolution();
        /// <summary>
        /// Top-left of the white content area of the last DrawSmall window; DrawErrorMessage writes
        /// its text there.
        /// </summary>
        public static uint Contentx = 0;
        public static uint Contenty = 0;
        public static int Colorform = 0xD3D3D3;
        public static uint ColorClose = 0xCD5C5C;
        /// <summary>
        /// Position and width of the last DrawSmall window, read by DrawClose to place its icon.
        /// </summary>
        public static uint X = 0;
        public static uint Y = 0;
        public static uint Width = 0;

        #region Field

        public static uint[] Closesmall = new uint[]
        {
            1, 2, 2, 2, 2, 2, 1,
            2, 1, 2, 2, 2, 1, 2,
            2, 2, 1, 2, 1, 2, 2,
            2, 2, 2, 1, 2, 2, 2,
            2, 2, 1, 2, 1, 2, 2,
            2, 1, 2, 2, 2, 1, 2,
            1, 2, 2, 2, 2, 2, 1,
        };

        /// <summary>
        /// 10 by 10 pattern of the values 1 and 2 that DrawClose passes to Forms.Draw2Colors
        /// together with its two colours.
        /// </summary>
        public static uint[] Close = new uint[]
        {
            1,2,2,2,2,2,2,2,1,1,
            1,1,2,2,2,2,2,1,1,2,
            2,1,1,2,2,2,1,1,2,2,
            2,2,1,1,2,1,1,2,2,2,
            2,2,2,1,1,1,2,2,2,2,
            2,2,2,1,1,1,2,2,2,2,
            2,2,1,1,2,1,1,2,2,2,
            2,1,1,2,2,2,1,1,2,2,
            1,1,2,2,2,2,2,1,1,2,
            1,2,2,2,2,2,2,2,1,1
        };

        #endregion Field

        #region DesktopApps
        /// <summary>
        /// The top bar spans rows 1 to 9, and the side strips are three pixels wide at x 1 and at
        /// width minus 2. The black lines at rows 1, 3, 5 and 7 are drawn after the bar so they
        /// land on top of it.
        /// </summary>
        public static void Draw()
        {
            Forms.Rectangle(0, 1, (uint)Resolution.width, 9, Colorform);

            Forms.Rectangle(1, 9, 3, (uint)Resolution.height, Colorform);

            Forms.Rectangle(4, (uint)(Resolution.height - 2), (uint)Resolution.width, 3, Colorform);

            Forms.Rectangle((uint)(Resolution.width - 2), 10, 3, (uint)Resolution.height, Colorform);

            Forms.Rectangle(0, 1, (uint)Resolution.width, 1, 0);
            Forms.Rectangle(0, 3, (uint)Resolution.width, 1, 0);
            Forms.Rectangle(0, 5, (uint)Resolution.width, 1, 0);
            Forms.Rectangle(0, 7, (uint)Resolution.width, 1, 0);
        }

        /// <summary>
        /// For x 100, y 50, width 200 and height 100, the white area starts at (107, 70) and is 187
        /// by 74. The sizes are uint, so height must be at least 26 and width at least 13.
        /// </summary>
        public static void DrawSmall(String text, uint x, uint y, uint height, uint width, int stripescolor = 0)
        {
            Contentx = x + 7;
            Contenty = y + 20;
            
            X = x;
            Y = y;
            Width = width;
            // Title width at seven pixels per character of Ownfont7x8, used to start the stripes
            // just past the text.
            uint lenghtx = (uint)(text.Length * 7);

            Forms.Rectangle(Contentx, Contenty, width - 13, height - 26, 0xFFFFFF);
            Forms.Rectangle(x + 1, y + 1, width - 1, 19, Colorform); //z Obere Leiste
            //Top
            Forms.Rectangle(x, y, width, 1, 0);
            //Left
            Forms.Rectangle(x + 1, y + 20, 6, height - 20, Colorform);
            Forms.Rectangle(x, y + 1, 1, height, 0);
            //Bottom
            Forms.Rectangle(x + 7, y + height - 6, width - 12, 6, Colorform);
            Forms.Rectangle(x + 1, y + height, width, 1, 0);
            //Right  
            Forms.Rectangle(x + width - 6, y + 20, 6, height - 20, Colorform);
            Forms.Rectangle(x + width, y, 1, height, 0);
            //Strips
            Forms.Rectangle(x + 1, y + 6, 4, 1, stripescolor);
            Forms.Rectangle(x + 1, y + 9, 4, 1, stripescolor);
            Forms.Rectangle(x + 1, y + 12, 4, 1, stripescolor);
            Forms.Rectangle(x + 1, y + 15, 4, 1, stripescolor);
            
            Ownfont7x8.ConvertText(text, x + 7, y + 6, 0);
            // The stripes start two pixels past the title and reach the right edge. The title
            // "Error" is 35 pixels wide, so with width 200 they start at x + 44 and run 156
            // pixels, ending at x + 200.
            Forms.Rectangle(x + 7 + lenghtx + 2, y + 6, width - lenghtx - 9, 1, stripescolor);
            Forms.Rectangle(x + 7 + lenghtx + 2, y + 9, width - lenghtx - 9, 1, stripescolor);
            Forms.Rectangle(x + 7 + lenghtx + 2, y + 12, width - lenghtx - 9, 1, stripescolor);
            Forms.Rectangle(x + 7 + lenghtx + 2, y + 15, width - lenghtx - 9, 1, stripescolor);
        }

        /// <summary>
        /// Uses X, Y and Width from the last DrawSmall. For X 100 and Width 200, the 10 by 10 icon
        /// covers x 283 to 292 and rows Y + 6 to Y + 15, on top of the title stripes.
        /// </summary>
        public static void DrawClose()
        {
            uint closx = (X + Width) - 17;
            uint closy = Y + 6;
            
            Forms.Draw2Colors(Close, 10, 10, closx, closy, 0, ColorClose);
        }

        /// <summary>
        /// Here width is the vertical size and length the horizontal one. Four rectangles make a
        /// two-pixel border, then Background fills the inside.
        /// </summary>
        public static void DrawTextField (uint x, uint y, uint width, uint length, int Background)
        {
            Forms.Rectangle(x, y, length, 2, 0xD3D3D3);
            Forms.Rectangle(x, y + 2, 2, width - 2, 0xD3D3D3);
            Forms.Rectangle(x + 2, y + width - 2, length - 2, 2, 0xD3D3D3);
            Forms.Rectangle(x + length - 2, y + 2, 2, width - 4, 0xD3D3D3);
            Forms.Rectangle(x + 2, y + 2, length - 4, width - 4, Background);
        }

        /// <summary>
        /// Unless manually is true, the size and position are computed. "Disk full" gives width 9 *
        /// 10 + 10 = 100, and an 800 by 600 screen gives x 350 and y 280 by integer division.
        /// </summary>
        public static void DrawErrorMessage(bool manually, String Text, int x, int y, int width, int height)
        {
            if (!manually)
            {
                width = (Text.Length * 10) + 10;
                height = 39;
                x = (Resolution.width - width) / 2;
                y = (Resolution.height - height) / 2;
            }

            DrawSmall("Error", (uint)x, (uint)y, (uint)height, (uint)width, 0);
            Ownfont10x11.ConvertText(Text, Contentx, Contenty, 0);
        }

        /// <summary>
        /// Here width is the vertical size and length the horizontal one. With manually false the
        /// font sets the size: "OK" gives 17 by 24 in Ownfont10x11 and 22 by 33 in Ownfont14x16.
        /// Any other font name keeps the sizes passed in and draws no text.
        /// </summary>
        public static void DrawButton(String String, String Font, bool manually, uint x, uint y, uint width = 0, uint length = 0)
        {
            int ownColor = 0x383838;
            
            if (manually == false)
            {
                if (Font == "Ownfont10x11")
                {
                    width = 17;
                    length = (uint)(String.Length * 10) + 4;
                }
                else if (Font == "Ownfont14x16")
                {
                    width = 22;
                    length = (uint)(String.Length * 14) + 5;
                }
            }
            // The top and bottom outline rows are two pixels shorter and start one pixel in, which
            // trims the corners.
            Forms.Rectangle(x + 1, y + 0, length - 2, 1, ownColor);
            Forms.Rectangle(x + 0, y + 1, length, 1, ownColor);
            Forms.Rectangle(x + 0, y + 2, 2, width - 4, ownColor);
            Forms.Rectangle(x + 0, y + width - 2, length, 1, ownColor);
            Forms.Rectangle(x + 1, y + width - 1, length - 2, 1, ownColor);
            Forms.Rectangle(x + length - 2, y + 2, 2, width - 4, ownColor);

            Forms.Rectangle(x + 2, y + 2, length - 4, width - 4, 0xD3D3D3);

            if (Font == "Ownfont10x11")
            {
                Ownfont10x11.ConvertText(String, x + 3, y + 2, 0);
            }
            else if (Font == "Ownfont14x16")
            {
                Ownfont14x16.ConvertText(String, x + 3, y + 2, 0);
            }
        }
        #endregion
    }
}
