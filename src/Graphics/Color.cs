/*
 * Sets VGA palette entries 0 through 9 to fixed RGB triples, so that later drawing with those
 * indices shows these colors. Entry 0 is black and entry 2 is white. Each call writes one index on
 * its own, so the order of the calls makes no difference.
 */
using Cosmos.Hardware;

namespace RevoluionOS.Core.Graphics
{
    class Color
    {

        public static void Make()
        {
            VGAScreen vGA = new VGAScreen();
            vGA.SetPaletteEntry(2, 255, 255, 255);
            vGA.SetPaletteEntry(4, 255, 250, 250);
            vGA.SetPaletteEntry(3, 211, 211, 211);

            vGA.SetPaletteEntry(6, 10, 255, 10);

            vGA.SetPaletteEntry(9, 255, 0, 0);
            vGA.SetPaletteEntry(8, 205, 92, 92);

            vGA.SetPaletteEntry(7, 0, 237, 255);

            vGA.SetPaletteEntry(5, 56, 56, 56);
            vGA.SetPaletteEntry(1, 0, 0, 255);
            vGA.SetPaletteEntry(0, 0, 0, 0);
        }
    }
}
