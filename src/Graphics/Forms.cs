/*
 * Forwards rectangles and colored frame arrays to the screen driver, and keeps an off-screen
 * Buffer the size of the current resolution. Instance methods write colors into Buffer at an index
 * from FindPixel, then copy it to the screen pixel by pixel through Handler.SetPixel. The layout
 * depends on shape: a buffer taller than wide is stored column by column (x * height + y),
 * otherwise row by row (y * width + x). RestoreFrame reads pixels back with a running counter, so
 * its loop order must match that layout.
 */
namespace RevoluionOS.Core.Graphics {
    using System;

    using Cosmos.Core;
    using Cosmos.Hardware;
    using Cosmos.System.Graphics;

    using RevoluionOS.Core.Resolution.Driver;

    namespace Formsforuse {
    class Forms {
        /// <summary>
        /// The static Resolution is set up before any instance exists, so each new Forms gets its
        /// own Buffer of uwidth by uheight pixels.
        /// </summary>
        public static Core.Resolution.Resolution Resolution = new Core.Resolution.Resolution();

        private static Core.Resolution.Driver.VMware VMware = new Core.Resolution.Driver.VMware();
        public VGAScreen VGAScreen = new VGAScreen();
        public Buffer Buffer = new Buffer(Resolution.uwidth, Resolution.uheight);

        public int Width = Resolution.width;
        public int Height = Resolution.height;

        /// <summary>
        /// Each uint argument is cast to int unchecked, so a value above int.MaxValue reaches the
        /// driver as a negative number.
        /// </summary>
        public static void Rectangle(uint x, uint y, uint width, uint height, int color = 0) {
            Core.Resolution.Driver.Screen.DrawRectangle((int) x, (int) y, (int) width, (int) height, color);
        }

        public void DrawRectangle(uint x, uint y, uint width, uint length, int color) {
            Core.Resolution.Driver.Screen.DrawRectangle((int) x, (int) y, (int) width, (int) length, color);
        }

        public void SetPixel(int x, int y, int Color) {
            Handler.SetPixel(x, y, Color);
        }

        /// <summary>
        /// Every buffer pixel gets the color, and the loops are ordered to match the buffer layout.
        /// A tall buffer is filled column by column and a wide one row by row, so the index from
        /// FindPixel rises by one at each step.
        /// </summary>
        public void ClearBufferToSystemColor(int color) {
            uint height = (uint) Buffer.Height;
            uint width = (uint) Buffer.Width;
            if (height > width) {
                for (uint i = 0; i < width; ++i) {
                    for (uint j = 0; j < height; ++j) {
                        SetColorInBuffer(i, j, (uint) color);
                    }
                }
            }

            if (height == width) {
                for (uint i = 0; i < width; ++i) {
                    for (uint j = 0; j < height; ++j) {
                        SetColorInBuffer(i, j, (uint) color);
                    }
                }
            }

            if (height < width) {
                for (uint i = 0; i < height; ++i) {
                    for (uint j = 0; j < width; ++j) {
                        SetColorInBuffer(j, i, (uint) color);
                    }
                }
            }
        }

        /// <summary>
        /// Holds the index that FindPixel computed most recently; both overloads overwrite it on
        /// every call.
        /// </summary>
        private uint Found;

        /// <summary>
        /// Maps a coordinate to a flat buffer index. In an 800 wide by 600 high buffer, x = 10 and
        /// y = 2 give 2 * 800 + 10 = 1610. In a 600 wide by 800 high buffer, the same point gives
        /// 10 * 800 + 2 = 8002.
        /// </summary>
        public uint FindPixel(uint xpos, uint ypos, uint width, uint height) {
            if (height > width) {
                Found = xpos * height + ypos;
                return Found;
            }
            else if (height < width) {
                Found = ypos * width + xpos;
                return Found;
            }
            else if (height == width) {
                Found = ypos * width + xpos;
                return Found;
            }

            return 0;
        }

        /// <summary>
        /// Same mapping for ints; the product is stored in Found as uint and returned as int.
        /// </summary>
        public int FindPixel(int xpos, int ypos, int width, int height) {
            if (height > width) {
                Found = (uint) (xpos * height + ypos);
                return (int) Found;
            }
            else if (height < width) {
                Found = (uint) (ypos * width + xpos);
                return (int) Found;
            }
            else if (height == width) {
                Found = (uint) (ypos * width + xpos);
                return (int) Found;
            }

            return 0;
        }

        /// <summary>
        /// The buffer's own width and height choose the layout, so callers pass only the
        /// coordinate.
        /// </summary>
        public void SetColorInBuffer(uint xpos, uint ypos, uint color) {
            Buffer.SetPixel(color, FindPixel(xpos, ypos, (uint) Buffer.Width, (uint) Buffer.Height));
        }

        public void SetColorInBuffer(int xpos, int ypos, int color) {
            Buffer.SetPixel(color,
                            (int) FindPixel((uint) xpos, (uint) ypos, (uint) Buffer.Width, (uint) Buffer.Height));
        }

        public static void DrawArray(uint[] Arr, int width, int length, uint xpixel, uint ypixel, uint color) {
            Core.Resolution.Driver.Screen.DrawFrameColor(Arr, width, length, (int) xpixel, (int) ypixel, (int) color);
        }

        public static void DrawBlackWhite(uint[] Arr, int width, int length, uint xpixel, uint ypixel) {
            Core.Resolution.Driver.Screen.DrawFrameBlackAndWhite(Arr, width, length, (int) xpixel, (int) ypixel);
        }

        public static void Draw2Colors(uint[] Arr, int width, int length, uint xpixel, uint ypixel, uint color1,
                                uint color2) {
            Core.Resolution.Driver.Screen.DrawFrame2Colors(Arr, width, length, (int) xpixel, (int) ypixel, (int) color1, (int) color2);
        }

        public static void Draw3Colors(uint[] Arr, int width, int length, uint xpixel, uint ypixel, uint color1, uint color2,
                                uint color3) {
            Core.Resolution.Driver.Screen.DrawFrame3Colors(Arr, width, length, (int) xpixel, (int) ypixel, (int) color1, (int) color2,
                                           (int) color3);
        }

        public void Draw4Colors(uint[] Arr, int width, int length, uint xpixel, uint ypixel, uint color1, uint color2,
                                uint color3, uint color4) {
            Core.Resolution.Driver.Screen.DrawFrame4Colors(Arr, width, length, (int) xpixel, (int) ypixel, (int) color1, (int) color2,
                                           (int) color3, (int) color4);
        }

        /// <summary>
        /// Writes straight to the screen through SetPixel, casting each uint to int; Buffer is not
        /// touched.
        /// </summary>
        public void SetPixelInBuffer(uint x, uint y, uint color) {
            SetPixel((int) x, (int) y, (int) color);
        }

        /// <summary>
        /// Copies the whole buffer to the screen with its top-left corner at the screen origin.
        /// </summary>
        public void DrawBufferToScreen() {
            RestoreFrame(0, 0, Buffer);
        }

        /// <summary>
        /// Draws image at the given offset, reading pixels in storage order through z. For a tall
        /// image, the inner loop walks down a column, so z = i * height + j, which is the index
        /// FindPixel gives for that pixel.
        /// </summary>
        public void RestoreFrame(uint xpos, uint ypos, Buffer image) {
            uint height = (uint) image.Height;
            uint width = (uint) image.Width;
            if (height > width) {
                uint z = 0;
                for (uint i = 0; i < width; ++i) {
                    for (uint j = 0; j < height; ++j) {
                        SetPixel((int) (xpos + i), (int) (ypos + j), (int) image.GetPixel(z));
                        z++;
                    }
                }
            }

            if (height == width) {
                uint z = 0;
                for (uint i = 0; i < width; ++i) {
                    for (uint j = 0; j < height; ++j) {
                        SetPixel((int) (xpos + i), (int) (ypos + j), (int) image.GetPixel(z));
                        z++;
                    }
                }
            }

            // For a wide image, the inner loop walks along a row, so z = i * width + j, matching
            // the row-by-row layout.
            if (height < width) {
                uint z = 0;
                for (uint i = 0; i < height; ++i) {
                    for (uint j = 0; j < width; ++j) {
                        SetPixel((int) (xpos + j), (int) (ypos + i), (int) image.GetPixel(z));
                        z++;
                    }
                }
            }
        }
    }
    }
}
