using RevoluionOS.Core.Graphics.Font;

namespace RevoluionOS.Core.Desktop.Apps.Settings
{
    /// <summary>
    /// The Settings window: an entry for each panel, and the open panel drawn over it.
    /// </summary>
    class Settings
    {
        public static bool SettingsOpen = false;
        public static bool MenuOpen = false;
        public static Resolution.Resolution Resolution = new Resolution.Resolution();
        public static uint height = 80;
        public static uint width = 200;
        public static uint x = (Resolution.uwidth - width) / 2;
        public static uint y = (Resolution.uheight - height) / 2;

        public static void Open()
        {
            if (MenuOpen)
            {
                Program.DrawSmall("Settings", x, y, height, width);
                Program.DrawClose();

                // Entries are 13 px apart, as wide as their text, as in the Style panel's list.
                Ownfont10x11.ConvertText("Style", Program.Contentx + 2, Program.Contenty + 2, 0);
                Ownfont10x11.ConvertText("Profile", Program.Contentx + 2, Program.Contenty + 15, 0);
            }

            if (Style.StyleOpen)
            {
                Style.Draw();
            }
            else if (Profile.ProfileOpen)
            {
                Profile.Draw();
            }
        }

        /// <summary>
        /// An open panel takes the clicks; else an entry opens its panel, and the close box
        /// closes the window.
        /// </summary>
        public static void Clicks()
        {
            if (Style.StyleOpen)
            {
                Style.Clicks();
            }
            else if (Profile.ProfileOpen)
            {
                Profile.Clicks();
            }
            else if (Core.Desktop.Mouse.LeftClick((int)x + 9, (int)y + 22, 49, 13))
            {
                Style.StyleOpen = true;
            }
            else if (Core.Desktop.Mouse.LeftClick((int)x + 9, (int)y + 35, 69, 13))
            {
                Profile.ProfileOpen = true;
            }
            else if (Core.Desktop.Mouse.LeftClick((int)(x + width) - 17, (int)y + 6, 10, 10))
            {
                SettingsOpen = false;
                MenuOpen = false;
            }
        }
    }
}
