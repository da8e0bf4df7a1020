/*
 * Draws a centred settings window for appearance options and turns left clicks inside it into
 * changes to desktop settings held in other classes. Draw lays out a six-entry category list on
 * the left, highlights the entry named by ContentRight and calls the matching pane method to draw
 * thumbnails or colour swatches to the right of a divider. Clicks hit-tests the same rectangles: a
 * list entry switches ContentRight, the close box clears StyleOpen, and a click in the visible
 * pane writes a wallpaper name, style name, mouse type or colour value elsewhere. Draw must run
 * before Clicks, because Draw computes the content origins that Clicks tests against; before the
 * first Draw they are still zero.
 */
using Cosmos.System;
using RevoluionOS.Core.Graphics;
using RevoluionOS.Core.Graphics.Font;
using RevoluionOS.Core.Desktop;
using RevoluionOS.Core.Desktop.Style;
using RevoluionOS.Core.Graphics.Formsforuse;
using RevoluionOS.Core.Desktop.Wallpaper;
using RevoluionOS.Core.Desktop.Style.Mouse;
using RevoluionOS.Core.Resolution;

namespace RevoluionOS.Core.Desktop.Apps.Settings
{
    class Style
    {
        /// <summary>
        /// Cleared by a click on the close box in Clicks; nothing else in this class reads or sets
        /// it.
        /// </summary>
        public static bool StyleOpen = false;
        /// <summary>
        /// Supplies the screen size used both to centre the window in Draw and to place the
        /// close-box hit area in Clicks.
        /// </summary>
        public static Resolution.Resolution Resolution = new Resolution.Resolution();

        /// <summary>
        /// Window size in pixels. Draw and the close-box test in Clicks both derive positions from
        /// these two values, so changing one moves the window and its close target together.
        /// </summary>
        public static uint height = 108;
        public static uint width = 320;

        /// <summary>
        /// Names the category whose pane is shown. "Default" is the starting value and is treated
        /// exactly like "Wallpaper" in both Draw and Clicks; any other unmatched string shows no
        /// pane and no highlight.
        /// </summary>
        public static string ContentRight = "Default";
        /// <summary>
        /// Content origins are written only by Draw and read by Clicks, so hit areas follow
        /// whatever position was last drawn.
        /// </summary>
        public static uint Contentx;
        public static uint Contenty;
        public static uint Content2x;

        public static void Draw()
        {
            // Centres the window on screen. For example, on a screen 640 pixels wide the left edge
            // is (640 - 320) / 2 = 160.
            Program.DrawSmall("Style", (uint)(Resolution.width - width) / 2, (uint)(Resolution.height - height) / 2, height, width);

            Program.DrawClose();

            // Program.Contentx and Program.Contenty are read after DrawSmall, so the 2-pixel inset
            // is taken from the window just drawn.
            Contentx = Program.Contentx + 2;
            Contenty = Program.Contenty + 2;
            // The right-hand pane starts 101 px right of the list, just past the widest highlight
            // (Background, 99 px). The divider below is drawn at this x.
            Content2x = Contentx + 101;

            // The list rows are 13 pixels apart. Each row's offset here must match the highlight
            // rectangle in the branches below and the hit box in Clicks.
            Ownfont10x11.ConvertText("Wallpaper", Contentx, Contenty);
            Ownfont10x11.ConvertText("Style", Contentx, Contenty + 13);
            Ownfont10x11.ConvertText("Background", Contentx, Contenty + 26);
            Ownfont10x11.ConvertText("Statusbar", Contentx, Contenty + 39);
            Ownfont10x11.ConvertText("Mouse", Contentx, Contenty + 52);
            Ownfont10x11.ConvertText("Form", Contentx, Contenty + 65);

            // The divider is 1 pixel wide and height - 20 = 88 pixels tall for the default window
            // height.
            Forms.Rectangle(Content2x, Contenty, 1, height - 20, 3684408);

            // Each branch paints a highlight bar over its row and then redraws that row's label on
            // top, so the text stays visible over the bar. The bar widths (89, 49, 99, 89, 49, 39)
            // are the same as the click widths in Clicks.
            if (ContentRight == "Default" || ContentRight == "Wallpaper")
            {
                Forms.Rectangle(Contentx, Contenty, 89, 13, 13882323);
                Ownfont10x11.ConvertText("Wallpaper", Contentx, Contenty);
                Wallpaper();
            }

            else if (ContentRight == "Style")
            {
                Forms.Rectangle(Contentx, Contenty + 13, 49, 13, 13882323);
                Ownfont10x11.ConvertText("Style", Contentx, Contenty + 13);
                StyleContent(); 
            }

            else if (ContentRight == "Background")
            {
                Forms.Rectangle(Contentx, Contenty + 26, 99, 13, 13882323);
                Ownfont10x11.ConvertText("Background", Contentx, Contenty + 26);
                Background();    
            }

            else if (ContentRight == "Statusbar")
            {
                Forms.Rectangle(Contentx, Contenty + 39, 89, 13, 13882323);
                Ownfont10x11.ConvertText("Statusbar", Contentx, Contenty + 39);
                Statusbar();    
            }

            else if (ContentRight == "Mouse")
            {
                Forms.Rectangle(Contentx, Contenty + 52, 49, 13, 13882323);
                Ownfont10x11.ConvertText("Mouse", Contentx, Contenty + 52);
                Mouse(); 
            }

            else if (ContentRight == "Form")
            {
                Forms.Rectangle(Contentx, Contenty + 65, 39, 13, 13882323);
                Ownfont10x11.ConvertText("Form", Contentx, Contenty + 65);
                Form(); 
            }
        }

        public static void Wallpaper()
        {
            // Three thumbnails share the 10-to-37 band below the heading, each with its label at
            // Contenty + 37. Their x ranges are the ones Clicks uses for the wallpaper hit boxes.
            Ownfont7x8.ConvertText("Choose your Wallpaper:", Content2x + 2, Contenty);

            RevolutionOS.Icon(27, 15, Content2x + 31, Contenty + 20, 255);
            Ownfont7x8.ConvertText("RevolutionOS", Content2x + 2, Contenty + 37);

            Ownfont7x8.ConvertText("ACTA", Content2x + 104, Contenty + 19);
            // The 27 by 27 array is drawn at Contenty + 10, behind the "ACTA" text already written
            // at + 19.
            Forms.DrawArray(RevoluionOS.Core.Desktop.Wallpaper.NoToActa.NoActa, 27, 27, Content2x + 105, Contenty + 10, 13458524);
            Ownfont7x8.ConvertText("NoToActa", Content2x + 90, Contenty + 37);

            // The third thumbnail is three stacked 9-pixel bands, 27 pixels in total, matching the
            // height of the other thumbnails.
            Forms.Rectangle(Content2x + 161, Contenty + 10, 27, 9, 16711680);
            Forms.Rectangle(Content2x + 161, Contenty + 19, 27, 9, 16777215);
            Forms.Rectangle(Content2x + 161, Contenty + 28, 27, 9, 16711680);

            Ownfont7x8.ConvertText("Austria", Content2x + 150, Contenty + 37);
        }

        /// <summary>
        /// Draws the first two thumbnails of the wallpaper pane without the third. Clicks reuses
        /// the same two hit boxes for the style choices.
        /// </summary>
        public static void StyleContent()
        {
            Ownfont7x8.ConvertText("Choose your Style:", Content2x + 2, Contenty);

            RevolutionOS.Icon(27, 15, Content2x + 31, Contenty + 20, 255);
            Ownfont7x8.ConvertText("RevolutionOS", Content2x + 2, Contenty + 37);

            Ownfont7x8.ConvertText("ACTA", Content2x + 104, Contenty + 19);
            Forms.DrawArray(RevoluionOS.Core.Desktop.Wallpaper.NoToActa.NoActa, 27, 27, Content2x + 105, Contenty + 10, 13458524);
            Ownfont7x8.ConvertText("NoToActa", Content2x + 90, Contenty + 37);
        }

        public static void Background()
        {
            Ownfont7x8.ConvertText("Choose your Background:", Content2x + 2, Contenty);
            // The first swatch is drawn without a colour argument. Clicking it in Clicks stores 0.
            Forms.Rectangle(Content2x + 6, Contenty + 10, 27, 27);
            Ownfont7x8.ConvertText("Black", Content2x + 2, Contenty + 37);

            // Each swatch is 27 pixels square. Its colour value is the same number that Clicks
            // stores when that swatch is chosen, so the two lists must be kept matching.
            Forms.Rectangle(Content2x + 40, Contenty + 10, 27, 27, 255);
            Ownfont7x8.ConvertText("Blue", Content2x + 40, Contenty + 37);

            Forms.Rectangle(Content2x + 75, Contenty + 10, 27, 27, 720650);
            Ownfont7x8.ConvertText("Green", Content2x + 71, Contenty + 37);

            Forms.Rectangle(Content2x + 110, Contenty + 10, 27, 27, 13458524);
            Ownfont7x8.ConvertText("Red", Content2x + 113, Contenty + 37);
        }

        public static void Statusbar()
        {
            // Five swatches are spaced 34 to 35 pixels apart. A sixth would need a wider window,
            // because the last one already ends at Content2x + 172.
            Ownfont7x8.ConvertText("Choose your Statusbar:", Content2x + 2, Contenty);
            Forms.Rectangle(Content2x + 6, Contenty + 10, 27, 27);
            Ownfont7x8.ConvertText("Black", Content2x + 2, Contenty + 37);

            Forms.Rectangle(Content2x + 40, Contenty + 10, 27, 27, 13882323);
            Ownfont7x8.ConvertText("Gray", Content2x + 40, Contenty + 37);

            Forms.Rectangle(Content2x + 75, Contenty + 10, 27, 27, 720650);
            Ownfont7x8.ConvertText("Green", Content2x + 71, Contenty + 37);

            Forms.Rectangle(Content2x + 110, Contenty + 10, 27, 27, 13458524);
            Ownfont7x8.ConvertText("Red", Content2x + 113, Contenty + 37);

            Forms.Rectangle(Content2x + 145, Contenty + 10, 27, 27, 255);
            Ownfont7x8.ConvertText("Blue", Content2x + 145, Contenty + 37);
        }

        public static void Mouse()
        {
            Ownfont7x8.ConvertText("Choose your Mouse:", Content2x + 2, Contenty);
            // The default cursor bitmap is 8 by 12 pixels and is placed at + 19 so that it sits
            // roughly level with the 27-pixel array beside it.
            Forms.DrawBlackWhite(Graphics.Cursor.NormalCursor, 8, 12, Content2x + 20, Contenty + 19);
            Ownfont7x8.ConvertText("Default", Content2x + 2, Contenty + 37);

            Ownfont7x8.ConvertText("ACTA", Content2x + 69, Contenty + 19);
            Forms.DrawArray(RevoluionOS.Core.Desktop.Style.Mouse.NoToActa.NoActaMouse, 27, 27, Content2x + 70, Contenty + 10, 13458524);
            Ownfont7x8.ConvertText("NoToActa", Content2x + 55, Contenty + 37);
        }

        public static void Form()
        {
            // Uses the same five colours and positions as the status bar pane. Clicks stores the
            // chosen value in Program.Colorform.
            Ownfont7x8.ConvertText("Choose your Form:", Content2x + 2, Contenty);
            Forms.Rectangle(Content2x + 6, Contenty + 10, 27, 27);
            Ownfont7x8.ConvertText("Black", Content2x + 2, Contenty + 37);

            Forms.Rectangle(Content2x + 40, Contenty + 10, 27, 27, 13882323);
            Ownfont7x8.ConvertText("Gray", Content2x + 40, Contenty + 37);

            Forms.Rectangle(Content2x + 75, Contenty + 10, 27, 27, 720650);
            Ownfont7x8.ConvertText("Green", Content2x + 71, Contenty + 37);

            Forms.Rectangle(Content2x + 110, Contenty + 10, 27, 27, 13458524);
            Ownfont7x8.ConvertText("Red", Content2x + 113, Contenty + 37);

            Forms.Rectangle(Content2x + 145, Contenty + 10, 27, 27, 255);
            Ownfont7x8.ConvertText("Blue", Content2x + 145, Contenty + 37);
        }

        /// <summary>
        /// A single else-if chain, so one call acts on at most one target, checked in this order:
        /// list rows, then the close box, then the active pane. Pane targets are guarded by
        /// ContentRight, so areas of a hidden pane do nothing.
        /// </summary>
        public static void Clicks()
        {
            // List hit boxes copy the highlight rectangles in Draw: same x, same 13-pixel row
            // steps, same widths.
            if (RevoluionOS.Core.Desktop.Mouse.LeftClick((int)Contentx, (int)Contenty, 89, 13))
            {
                ContentRight = "Wallpaper";    
            }
            else if (RevoluionOS.Core.Desktop.Mouse.LeftClick((int)Contentx, (int)Contenty + 13, 49, 13))
            {
                ContentRight = "Style";
            }
            else if (RevoluionOS.Core.Desktop.Mouse.LeftClick((int)Contentx, (int)Contenty + 26, 99, 13))
            {
                ContentRight = "Background";
            }
            else if (RevoluionOS.Core.Desktop.Mouse.LeftClick((int)Contentx, (int)Contenty + 39, 89, 13))
            {
                ContentRight = "Statusbar";
            }
            else if (RevoluionOS.Core.Desktop.Mouse.LeftClick((int)Contentx, (int)Contenty + 52, 49, 13))
            {
                ContentRight = "Mouse";
            }
            else if (RevoluionOS.Core.Desktop.Mouse.LeftClick((int)Contentx, (int)Contenty + 65, 39, 13))
            {
                ContentRight = "Form";
            }
            // close
            else if (RevoluionOS.Core.Desktop.Mouse.LeftClick((Resolution.width - (int)width) / 2 + (int)width - 17, (Resolution.height - (int)height) / 2 + 6, 10, 10))
            {
                StyleOpen = false;
            }

            // wallpaper
            else if ((ContentRight == "Wallpaper" || ContentRight == "Default") && RevoluionOS.Core.Desktop.Mouse.LeftClick((int)Content2x + 2, (int)Contenty + 10, 84, 45))
            {        
                RevoluionOS.Core.Desktop.Wallpaper.Wallpaper.WallpaperName = "Default";            
            }
            else if ((ContentRight == "Wallpaper" || ContentRight == "Default") && RevoluionOS.Core.Desktop.Mouse.LeftClick((int)Content2x + 90, (int)Contenty + 10, 56, 45))
            {        
                RevoluionOS.Core.Desktop.Wallpaper.Wallpaper.WallpaperName = "NoToActa";            
            }
            else if ((ContentRight == "Wallpaper" || ContentRight == "Default") && RevoluionOS.Core.Desktop.Mouse.LeftClick((int)Content2x + 150, (int)Contenty + 10, 48, 45))
            {        
                RevoluionOS.Core.Desktop.Wallpaper.Wallpaper.WallpaperName = "Austria";            
            }

            // background
            else if (ContentRight == "Background" && RevoluionOS.Core.Desktop.Mouse.LeftClick((int)Content2x + 2, (int)Contenty + 10, 34, 35))
            {
                RevoluionOS.Core.Desktop.Style.Style.Background = 0;            
            }
            else if (ContentRight == "Background" && RevoluionOS.Core.Desktop.Mouse.LeftClick((int)Content2x + 40, (int)Contenty + 10, 27, 35))
            {
                RevoluionOS.Core.Desktop.Style.Style.Background = 255;            
            }
            else if (ContentRight == "Background" && RevoluionOS.Core.Desktop.Mouse.LeftClick((int)Content2x + 71, (int)Contenty + 10, 34, 35))
            {
                RevoluionOS.Core.Desktop.Style.Style.Background = 720650;            
            }
            else if (ContentRight == "Background" && RevoluionOS.Core.Desktop.Mouse.LeftClick((int)Content2x + 110, (int)Contenty + 10, 27, 35))
            {
                RevoluionOS.Core.Desktop.Style.Style.Background = 13458524;            
            }

            // style
            else if (ContentRight == "Style" && RevoluionOS.Core.Desktop.Mouse.LeftClick((int)Content2x + 2, (int)Contenty + 10, 84, 45))
            {
                RevoluionOS.Core.Desktop.Style.Style.StyleName = "Default";
                RevoluionOS.Core.Desktop.Style.Style.DrawStyle();
            }
            else if (ContentRight == "Style" && RevoluionOS.Core.Desktop.Mouse.LeftClick((int)Content2x + 90, (int)Contenty + 10, 56, 45))
            {
                RevoluionOS.Core.Desktop.Style.Style.StyleName = "NoToActa";
                RevoluionOS.Core.Desktop.Style.Style.DrawStyle();
            }

            // statusbar
            else if (ContentRight == "Statusbar" && RevoluionOS.Core.Desktop.Mouse.LeftClick((int)Content2x + 2, (int)Contenty + 10, 34, 35))
            {
                RevoluionOS.Core.Desktop.Style.Style.Statusbar = 0;            
            }
            else if (ContentRight == "Statusbar" && RevoluionOS.Core.Desktop.Mouse.LeftClick((int)Content2x + 40, (int)Contenty + 10, 27, 35))
            {
                RevoluionOS.Core.Desktop.Style.Style.Statusbar = 13882323;            
            }
            else if (ContentRight == "Statusbar" && RevoluionOS.Core.Desktop.Mouse.LeftClick((int)Content2x + 71, (int)Contenty + 10, 34, 35))
            {
                RevoluionOS.Core.Desktop.Style.Style.Statusbar = 720650;            
            }
            else if (ContentRight == "Statusbar" && RevoluionOS.Core.Desktop.Mouse.LeftClick((int)Content2x + 110, (int)Contenty + 10, 27, 35))
            {
                RevoluionOS.Core.Desktop.Style.Style.Statusbar = 13458524;            
            }
            else if (ContentRight == "Statusbar" && RevoluionOS.Core.Desktop.Mouse.LeftClick((int)Content2x + 145, (int)Contenty + 10, 27, 35))
            {
                RevoluionOS.Core.Desktop.Style.Style.Statusbar = 255;
            }

            // Mouse
            else if (ContentRight == "Mouse" && RevoluionOS.Core.Desktop.Mouse.LeftClick((int)Content2x + 2, (int)Contenty + 10, 49, 35))
            {
                RevoluionOS.Core.Desktop.Mouse.MouseType = "Default";
            }
            else if (ContentRight == "Mouse" && RevoluionOS.Core.Desktop.Mouse.LeftClick((int)Content2x + 55, (int)Contenty + 10, 56, 35))
            {
                RevoluionOS.Core.Desktop.Mouse.MouseType = "NoToActa";
            }

            // Form
            else if (ContentRight == "Form" && RevoluionOS.Core.Desktop.Mouse.LeftClick((int)Content2x + 2, (int)Contenty + 10, 34, 35))
            {
                Program.Colorform = 0;
            }
            else if (ContentRight == "Form" && RevoluionOS.Core.Desktop.Mouse.LeftClick((int)Content2x + 40, (int)Contenty + 10, 27, 35))
            {
                Program.Colorform = 13882323;
            }
            else if (ContentRight == "Form" && RevoluionOS.Core.Desktop.Mouse.LeftClick((int)Content2x + 71, (int)Contenty + 10, 34, 35))
            {
                Program.Colorform = 720650;
            }
            else if (ContentRight == "Form" && RevoluionOS.Core.Desktop.Mouse.LeftClick((int)Content2x + 110, (int)Contenty + 10, 27, 35))
            {
                Program.Colorform = 13458524;
            }
            else if (ContentRight == "Form" && RevoluionOS.Core.Desktop.Mouse.LeftClick((int)Content2x + 145, (int)Contenty + 10, 27, 35))
            {
                Program.Colorform = 255;
            }
        }
    }
}
