/*
 * Asks Clock.Date to draw in white, 72 pixels in from the screen's right edge and 10 pixels below
 * the status bar.
 */
namespace RevoluionOS.Core.Desktop.Apps
{
    class ClockPopup
    {
        public static Resolution.Resolution Resolution = new Resolution.Resolution();
        public static bool Click = false;

        public static void Open()
        {
            Core.Apps.Clock.Date(Resolution.uwidth - 72, Graphics.Statusbar.Statusbar.Statusbarheight + 10, 16777215);
        }
    }
}
