using RevoluionOS.Core.Graphics;
using RevoluionOS.Core.Graphics.Font;
using RevoluionOS.Core.Graphics.Formsforuse;

namespace RevoluionOS.Core.Boot
{
    class Boot
    {
        public static Resolution.Resolution Resolution = new Resolution.Resolution();
        public static uint percentage = 0;
        public static string Text = "Starting screen";

        /// <summary>
        /// The boot screen: the logo, a bar filled to percentage, and Text under it.
        /// </summary>
        public static void Draw()
        {
            uint x = (Resolution.uwidth - 300) / 2;
            uint y = Resolution.uheight / 2 + 90;

            Forms.Rectangle(0, 0, Resolution.uwidth, Resolution.uheight, 0);
            Logo_bg.Logo(185, 106);

            Forms.Rectangle(x, y, 300, 12, 0xFFFFFF);
            Forms.Rectangle(x + 1, y + 1, 298, 10, 0);
            Forms.Rectangle(x + 2, y + 2, 296 * percentage / 100, 8, 0xFFFFFF);
            Ownfont7x8.ConvertText(Text, (Resolution.uwidth - (uint)Text.Length * 7) / 2, y + 20, 0xFFFFFF);
        }
    }
}
