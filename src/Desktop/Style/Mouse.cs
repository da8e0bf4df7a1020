namespace RevoluionOS.Core.Desktop.Style.Mouse
{
    class NoToActa
    {
        /// <summary>
        /// The NoToActa cursor, 27 by 27: the wallpaper's sign.
        /// </summary>
        public static uint[] NoActaMouse = Wallpaper.NoToActa.NoActa;
    }
}
