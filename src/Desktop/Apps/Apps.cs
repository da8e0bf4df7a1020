/*
 * Draws three desktop icons in a row just below the status bar, each with a white text label under
 * it, and redraws whichever app windows are flagged as open. DrawIcons resets the shared Number
 * counter first and advances it once per icon. Because of that reset, every call lays the icons
 * out again from the left edge.
 */
using RevoluionOS.Core.Desktop.Apps.Icons;
using RevoluionOS.Core.Graphics.Statusbar;
using Sys = Cosmos.System;

namespace RevoluionOS.Core.Desktop.Apps
{
    class Apps
    {
        public static Icons.Icons Icons = new Icons.Icons();
        public static uint Textx = 0;
        public static uint Texty = 0;
        public static uint Position = 5;

        public static uint Number = 0;
        public static int Width = 30;
        public static int length = 30;
        public static uint Statusbarheight = Statusbar.Statusbarheight;

        public static void DrawIcons()
        {
            Number = 0;
            // Each slot is 30 pixels wide and has a 7-pixel gap before it, so Number 0, 1 and 2
            // give x positions 7, 44 and 81.
            Position = (Number * 30) + ((Number + 1) * 7);
            Number++;
            Graphics.Formsforuse.Forms.Draw3Colors(Icons.Disks, Width, length, Position, (Statusbarheight + 5), 3684408, 13882323, 720650);
            // Shifts the label to sit under the icon: with Width 30, (35 − 30) / 2 is 2 in integer
            // division, so the text starts 2 pixels left of the icon.
            Textx = Position - ((35 - (uint)Width) / 2);
            Texty = Statusbarheight + (uint)Width + 7;
            Graphics.Font.Ownfont7x8.ConvertText("Disks", Textx, Texty, 16777215);

            Position = (Number * 30) + ((Number + 1) * 7);
            Number++;
            Graphics.Formsforuse.Forms.Draw2Colors(Icons.Folder, Width, length, Position, (Statusbarheight + 5), 60927, 13882323);
            // For the shorter label the offset is (28 − 30) / 2, which is −1 in int arithmetic, so
            // the text starts one pixel right of the icon.
            Textx = (uint)(Position - ((28 - Width) / 2));
            Graphics.Font.Ownfont7x8.ConvertText("Apps", Textx, Texty, 16777215);

            Position = (Number * 30) + ((Number + 1) * 7);
            Number++;
            Graphics.Formsforuse.Forms.Draw2Colors(Icons.Folder, Width, length, Position, (Statusbarheight + 5), 60927, 13882323);
            Textx = Position - ((35 - (uint)Width) / 2);
            Graphics.Font.Ownfont7x8.ConvertText("Games", Textx, Texty, 16777215);
        }

        public static void OpenedApps()
        {
            // The status bar popup is redrawn independently of the apps. Settings and About are
            // exclusive here, and Settings wins when both flags are set.
            if (Graphics.Statusbar.Statusbar.PopupOpen == true)
            {
                Graphics.Statusbar.Statusbar.StatusBarPopUp();
            }
            if (Settings.Settings.SettingsOpen == true)
            {
                Settings.Settings.Open();
            }          
            else if (About.AboutOpen == true)
                About.Draw();
        }
    }
}
