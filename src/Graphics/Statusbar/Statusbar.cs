/*
 * Draws a top status bar and a popup menu under its left end, and turns mouse clicks into shared
 * open/closed flags. Make must run first, since the logo, the popup layout and the click areas are
 * all offset from the bar height it stores. Clicking outside the popup clears PopupOpen. Clicking
 * Settings or About also clears it and raises that app's flags.
 */
using RevoluionOS.Core.Desktop.Apps.Icons;
using RevoluionOS.Core.Desktop;
using RevoluionOS.Core.Desktop.Apps.Settings;
using RevoluionOS.Core.Resolution;

namespace RevoluionOS.Core.Graphics.Statusbar
{
    class Statusbar
    {
        public static Icons Icons = new Icons();
        public static Resolution.Resolution Resolution = new Resolution.Resolution();

        public static uint Statusbarheight;
        public static int color = 0xD3D3D3;

        public static bool PopupOpen = false;
        public static int PopupWidth = 230;
        public static int PopupHeight = 150;

        /// <summary>
        /// Stores the bar height before drawing the full-width background, so later calls use the
        /// same offset.
        /// </summary>
        public static void Make(uint height)
        {
            //The background
            Statusbarheight = height;
            Core.Graphics.Formsforuse.Forms.Rectangle(0, 0, Resolution.uwidth, Statusbarheight, color);
        }
        public static void MakeLogo(uint color)
        {
            // With a 10x10 logo, the offset (height - 10) / 2 centres it vertically. For example,
            // a bar height of 30 gives position 10, leaving 10 pixels above and below.
            Core.Graphics.Formsforuse.Forms.DrawArray(Logo.Logomedium, 10, 10, (Statusbarheight - 10) / 2, (Statusbarheight - 10) / 2, color);
        }

        public static void StatusBarPopUp()
        {

            //Popups
            int color2 = 0xFFFFFF;
            // The panel starts at the bar's bottom edge. A one-pixel line at PopupWidth/2 splits
            // it into a left column of icons with labels and a right column of plain labels. Rows
            // are 22 pixels apart.
            Core.Graphics.Formsforuse.Forms.Rectangle(0, Statusbarheight, (uint) PopupWidth, (uint) PopupHeight, color);

            Core.Graphics.Formsforuse.Forms.Rectangle((uint) PopupWidth/2, Statusbarheight+1, 1, (uint)(PopupHeight- 2), color2);
            Core.Graphics.Formsforuse.Forms.Draw3Colors(Icons.Disks10x10, 10, 10, 1, Statusbarheight+7, 0x383838, 0xFFFFFF, 0x0AFF0A );
            Core.Graphics.Font.Ownfont14x16.ConvertText("Disks", 12, Statusbarheight+3, 0);
            Core.Graphics.Formsforuse.Forms.Draw2Colors(Icons.Folder10x10, 10, 10, 1, Statusbarheight+29,  0x00EDFF,0xFFFFFF);
            Core.Graphics.Font.Ownfont14x16.ConvertText("Apps", 12, Statusbarheight+25, 0);
            Core.Graphics.Formsforuse.Forms.Draw2Colors(Icons.Folder10x10, 10, 10, 1, Statusbarheight+51, 0x00EDFF, 0xFFFFFF);
            Core.Graphics.Font.Ownfont14x16.ConvertText("Games", 12, Statusbarheight+47, 0);

            Core.Graphics.Font.Ownfont14x16.ConvertText("Settings", (uint)PopupWidth/2 + 4, Statusbarheight + 3, 0);
            Core.Graphics.Font.Ownfont14x16.ConvertText("About", (uint)PopupWidth/2 + 4, Statusbarheight + 25, 0);
        }
        public static void Clicks()
        {
            // Closes the popup on a click in either screen area outside it: right of the panel
            // below the bar, or under the panel in its left-hand strip.
            if (Core.Desktop.Mouse.LeftClick(PopupWidth, (int) Statusbarheight, Resolution.width - PopupWidth, Resolution.height - (int) Statusbarheight) || Core.Desktop.Mouse.LeftClick(0, (int) Statusbarheight + PopupHeight, PopupWidth, Resolution.height - (int) Statusbarheight -PopupHeight))
            {
                PopupOpen = false;
            }
            else if (Core.Desktop.Mouse.LeftClick(PopupWidth/2 + 2, (int) Statusbarheight + 1, 0x74, 20))
            {
                //Go to Settings
                PopupOpen = false;
                Core.Desktop.Apps.Settings.Settings.SettingsOpen = true;
                Core.Desktop.Apps.Settings.Settings.MenuOpen = true;
            }
            else if (Core.Desktop.Mouse.LeftClick(PopupWidth/2 + 2, (int) Statusbarheight + 23, 0x4a, 20))
            {
                PopupOpen = false;
                Core.Desktop.Apps.About.AboutOpen = true;
            }
        }
    }
}
