// Stand-in for the OS kit's hardware drivers (Cosmos.Hardware): the keyboard, which takes its
// keys from the stand-in machine's session script, the kit's own mouse driver and the VGA palette.
using System;

namespace Cosmos.Hardware
{
    public class Keyboard
    {
        /// <summary>Takes the oldest key waiting and returns true, or gives 0 and false.</summary>
        public bool GetKey(out ConsoleKey key)
        {
            if (Host.Machine.Keys.Count > 0)
            {
                key = Host.Machine.Keys.Dequeue();
                return true;
            }
            key = 0;
            return false;
        }
    }

    public class Mouse
    {
        /// <summary>
        /// The kit's own mouse driver. The kernel drives the PS/2 mouse itself
        /// (Desktop.Mouse.Initialize), so this stand-in has nothing to set up.
        /// </summary>
        public void Initialize()
        {
        }
    }

    public class VGAScreen
    {
        /// <summary>The 256 palette entries as 0xRRGGBB, shared by every VGAScreen.</summary>
        public static readonly uint[] Palette = new uint[256];

        public void SetPaletteEntry(int index, byte r, byte g, byte b)
        {
            Palette[index] = (uint)(r << 16 | g << 8 | b);
        }
    }
}
