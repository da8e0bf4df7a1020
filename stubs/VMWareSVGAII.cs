// Stand-in for the VMware SVGA II video device: a 32-bit frame buffer that the stand-in machine
// shows (and saves on a `shot`) at each Update.
namespace Cosmos.HAL
{
    public class VMWareSVGAII
    {
        uint width;
        uint height;
        uint[] frame = new uint[0];

        /// <summary>Sets a mode of width by height; only 32 bits per pixel are served.</summary>
        public void SetMode(uint width, uint height, uint depth)
        {
            if (depth != 32)
            {
                throw new global::System.NotSupportedException("only 32 bits per pixel");
            }
            this.width = width;
            this.height = height;
            frame = new uint[width * height];
        }

        /// <summary>Writes one pixel as 0xRRGGBB; a pixel outside the mode is dropped.</summary>
        public void SetPixel(uint x, uint y, uint color)
        {
            if (x < width && y < height)
            {
                frame[y * width + x] = color;
            }
        }

        /// <summary>Shows the frame; the machine then moves on by one frame of its script.</summary>
        public void Update()
        {
            Host.Machine.Show(frame, (int)width, (int)height);
        }
    }
}
