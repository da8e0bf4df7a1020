namespace RevoluionOS.Core.Desktop.Wallpaper
{
    class Wallpaper
    {
        /// <summary>
        /// "Default", "NoToActa" or "Austria", as the Style panel sets it.
        /// </summary>
        public static string WallpaperName = "Default";

        public static void Draw()
        {
            if (WallpaperName == "Default")
            {
                RevolutionOS.Draw();
            }
            else if (WallpaperName == "NoToActa")
            {
                NoToActa.Draw();
            }
            else if (WallpaperName == "Austria")
            {
                Austria.Draw();
            }
        }
    }
}
