/*
 * Stores an 800 by 600 size as both int and uint.
 */
using RevoluionOS.Core.Graphics;

namespace RevoluionOS.Core.Resolution
{
    class Resolution
    {
        public int width = 800;
        public int height = 600;

        public uint uwidth = 800;
        public uint uheight = 600;


    }
}
