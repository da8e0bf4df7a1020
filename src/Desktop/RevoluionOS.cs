/*
 * Draws the desktop by running the style drawing, then the status-bar logo, the clock and the app
 * icons, in that order. A second class stores a black and red color scheme, a wallpaper name and a
 * mouse type in shared static fields.
 */
namespace RevoluionOS.Core.Desktop {
    using Cosmos.Core;

    internal class Desktop
    {
        public static Core.Resolution.Resolution Resolution = new Core.Resolution.Resolution();
        public static void Loading()
        {
            Style.Style.Draw();
            Graphics.Statusbar.Statusbar.MakeLogo(0xFFFAFA);
            // The clock sits 54 pixels in from the right edge, and (Statusbarheight - 10) / 2
            // centers a 10-pixel band vertically in the bar; a 30-pixel bar gives y = 10.
            Core.Apps.Clock.Time(
                Resolution.uwidth - 54,
                (Graphics.Statusbar.Statusbar.Statusbarheight - 10) / 2,
                0);

            Apps.Apps.length = 30;
            Apps.Apps.Width = 30;
            Apps.Apps.DrawIcons();
            Apps.Apps.OpenedApps();
        }
    }
}

namespace RevoluionOS.Core.Desktop.Style {
    internal class NoToActa
    {
        public static void Draw()
        {
            Style.Background = 0x000000;
            Style.Statusbar = 0xcd5c5c;
            Apps.Program.Colorform = 0xcd5c5c;
            Wallpaper.Wallpaper.WallpaperName = "NoToActa";
            Core.Desktop.Mouse.MouseType = "NoToActa";
        }
    }
}
