/*
 * Stores an image as a flat uint array with one entry per pixel. FindPixel turns coordinates into
 * an array index, and the GetPixel and SetPixel overloads read or write that index.
 */
using System;

namespace RevoluionOS.Core.Graphics
{
    class Buffer
    {
        public uint[] Data;

        public int Height;
        public int Width;

        public Buffer(uint width, uint height)
        {
            Width = (int)width;
            Height = (int)height;
            // Each dimension gets one spare, so 800 by 600 allocates 801 * 601 = 481401 slots, and
            // every index FindPixel yields for in-range coordinates fits.
            Data = new uint[(Height + 1) * (Width + 1)];
        }

        Buffer()
        {
            Width = 0;
            Height = 0;
            Data = new uint[(Height + 1) * (Width + 1)];
        }


        /// <summary>
        /// Uses the width and height arguments, not the fields.
        /// </summary>
        public int FindPixel(int x, int y, int width, int height)
        {
            // A taller-than-wide size is indexed by column (x * height + y); otherwise by row, e.g.
            // (2, 1) at width 800 gives 802.
            if (height > width)
            {
                return x * height + y;
            }
            else if( height< width)
            {
                return y * width + x;
            }
            else if(height == width)
            {
                return y * width + x;
            }
            else { return 0; }
        }


        public uint GetPixel(uint n)
        {
            return Data[n];
        }
        /// <summary>
        /// The int cast wraps values above int.MaxValue to negatives.
        /// </summary>
        public int GetPixel(int n)
        {
            return (int)Data[n];
        }
        public void SetPixel(uint c, uint n)
        {
            Data[n] = c;
        }
        public void SetPixel(int c, int n)
        {
            Data[n] = (uint)c;
        }

    }
}
