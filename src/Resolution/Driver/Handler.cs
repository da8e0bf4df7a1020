/*
 * Passes each pixel write to one shared VMware driver instance, casting coordinates to ushort and
 * the colour to uint.
 */
using RevoluionOS.Core.Resolution.Driver;

namespace RevoluionOS.Core.Resolution.Driver
{
    internal class Handler
    {
        static VMware VMware = new VMware();

        public static void SetPixel(int x, int y, int Color)
        {
            VMware.SetPixel((ushort)x, (ushort)y, (uint)Color);
        }
    }
}
