namespace RevoluionOS.Core.Desktop.Style
{
    class Style
    {
        public static int Background = 0x000000;
        public static int Statusbar = 0xD3D3D3;
        public static string StyleName = "Default";

        /// <summary>
        /// Fills the screen with the background, draws the wallpaper and then the status bar in
        /// its colour.
        /// </summary>
        public static void Draw()
        {
            Graphics.Formsforuse.Forms.Rectangle(0, 0, Desktop.Resolution.uwidth, Desktop.Resolution.uheight, Background);
            Wallpaper.Wallpaper.Draw();

            Graphics.Statusbar.Statusbar.color = Statusbar;
            Graphics.Statusbar.Statusbar.Make(20);
        }

        /// <summary>
        /// Applies StyleName: "NoToActa" sets the NoToActa style, "Default" puts back the starting
        /// values.
        /// </summary>
        public static void DrawStyle()
        {
            if (StyleName == "NoToActa")
            {
                NoToActa.Draw();
            }
            else if (StyleName == "Default")
            {
                Background = 0x000000;
                Statusbar = 0xD3D3D3;
                Apps.Program.Colorform = 0xD3D3D3;
                Wallpaper.Wallpaper.WallpaperName = "Default";
                Core.Desktop.Mouse.MouseType = "Default";
            }
        }
    }
}
