using Cosmos.HAL;

namespace RevoluionOS.Core.Resolution.Driver
{
    /// <summary>
    /// Drives the VMware SVGA II device. Every VMware draws on the one device, so making one
    /// resets nothing.
    /// </summary>
    internal class VMware
    {
        static VMWareSVGAII Device = new VMWareSVGAII();

        public void SetMode(uint width, uint height)
        {
            Device.SetMode(width, height, 32);
        }

        public void SetPixel(ushort x, ushort y, uint color)
        {
            Device.SetPixel(x, y, color);
        }

        public void Update()
        {
            Device.Update();
        }
    }
}
