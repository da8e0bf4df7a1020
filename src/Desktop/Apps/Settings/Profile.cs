/*
 * Runs the Profile window: a centered 400 by 120 panel with three tabs (Username, Picture,
 * Password) on the left and the selected tab's form on the right. Draw paints the window and then
 * feeds keystrokes into whichever field Current names, so typing only reaches the fields while
 * Draw keeps being called. Clicks switches tabs, picks the active field and triggers saves. It
 * hit-tests against Contentx and Contenty, which only Draw sets, so Draw must run before Clicks.
 * Each typed password is kept twice: a masked display string in the fields ending in S, and a
 * value used for comparison.
 */
using RevoluionOS.Core.Graphics.Font;
using RevoluionOS.Core.Graphics.Formsforuse;
using RevoluionOS.Core.Graphics.Statusbar;
using RevoluionOS.Core.Keyboard;
using RevoluionOS.Core.Password;
using RevoluionOS.Core.Resolution;
using RevoluionOS.Core.User;

namespace RevoluionOS.Core.Desktop.Apps.Settings
{
    class Profile
    {
        public static bool ProfileOpen = false;
        public static Resolution.Resolution Resolution = new Resolution.Resolution();
        public static string Username = "";
        public static string Current = "";
        public static string CurrentPW = "";
        public static string CurrentPWS = "";
        public static string NewPW1 = "";
        public static string NewPW1S = "";
        public static string NewPW2 = "";
        public static string NewPW2S = "";

        public static uint height = 120;
        public static uint width = 400;
        /// <summary>
        /// These initializers run once, when the class is first used, so the window stays where it
        /// was centered even if the resolution changes later.
        /// </summary>
        public static uint x = (Resolution.uwidth - width) / 2;
        public static uint y = (Resolution.uheight - height) / 2;

        /// <summary>
        /// Selects the right-hand pane; Draw and Clicks both treat "Default" the same as
        /// "Username".
        /// </summary>
        public static string ContentRight = "Username";
        public static uint Contentx;
        public static uint Contenty;
        public static uint Content2x;

        public static void Draw()
        {
            Program.DrawSmall("Profile", x, y, height, width);
            Program.DrawClose();

            // Content origins are read from Program right after DrawSmall. Content2x, 101 pixels
            // further right, is the divider between the tab list and the pane.
            Contentx = Program.Contentx + 2;
            Contenty = Program.Contenty + 2;
            Content2x = Contentx + 101;

            Ownfont10x11.ConvertText("Username", Contentx, Contenty, 0);
            Ownfont10x11.ConvertText("Picture", Contentx, Contenty + 13, 0);
            Ownfont10x11.ConvertText("Password", Contentx, Contenty + 26, 0);

            Forms.Rectangle(Content2x, Contenty, 1, height - 20, 3684408);

            // The highlight rectangle covers the label drawn above, so the active tab's label is
            // drawn again on top of it.
            if (ContentRight == "Default" || ContentRight == "Username")
            {
                Forms.Rectangle(Contentx, Contenty, 79, 13, 13882323);
                Ownfont10x11.ConvertText("Username", Contentx, Contenty, 0);

                ContentUsername();
            }
            else if (ContentRight == "Picture")
            {
                // The Picture tab has no pane content; only its highlight is drawn.
                Forms.Rectangle(Contentx, Contenty + 13, 69, 13, 13882323);
                Ownfont10x11.ConvertText("Picture", Contentx, Contenty + 13, 0);
            }
            else if (ContentRight == "Password")
            {
                Forms.Rectangle(Contentx, Contenty + 26, 79, 13, 13882323);
                Ownfont10x11.ConvertText("Password", Contentx, Contenty + 26, 0);
                ContentPassword();
            }
        }


        public static void ContentUsername()
        {
            Ownfont10x11.ConvertText("Current Username: " + User.User.Username, Content2x + 2, Contenty, 0);
            Ownfont10x11.ConvertText("Username:", Content2x + 2, Contenty + 20, 0);
            Ownfont10x11.ConvertText("Password:", Content2x + 2, Contenty + 40, 0);


            Program.DrawTextField(Content2x + 110, Contenty + 20, 18, 100, 16777215);

            Program.DrawTextField(Content2x + 110, Contenty + 40, 18, 100, 16777215);

            Program.DrawButton("Save", "Ownfont10x11", false, x + width - 100, y + height - 20);

            // The values are painted before the keyboard is polled below, so a keystroke shows up
            // on the following Draw.
            Ownfont10x11.ConvertText(Username, Content2x + 114, Contenty + 24, 0);
            Ownfont10x11.DrawPW(CurrentPWS, Content2x + 114, Contenty + 42, 0);

            // Only the field named by Current receives keyboard input; ClicksUser and ClicksPW set
            // Current.
            if (Current == "Username")
            {
                Username = Keyboard.Keyboard.DoingString();
            }
            else if (Current == "Password")
            {
                CurrentPWS = Keyboard.Keyboard.DoingPW();
                // The raw keyboard password goes through Passwd.Encrypt so that SaveUser and
                // SavePW can compare it with Passwd.Password.
                CurrentPW = Passwd.Encrypt(Keyboard.Keyboard.Password);
            }
        }

        /// <summary>
        /// Renames the user only if CurrentPW equals Passwd.Password. The Password tab fills the
        /// same CurrentPW, so a current password typed there also counts here.
        /// </summary>
        public static void SaveUser()
        {
            if (CurrentPW == Passwd.Password)
            {
                User.User.Username = Username;
            }
            else
            {
                Program.DrawErrorMessage(false, "ERROR! Current Password is wrong!", 0, 0, 0, 0);
            }
        }


        /// <summary>
        /// Uses the same three-row layout as the username pane, but the fields start 140 pixels
        /// past the divider and begin on the top row: old password, then the new password twice.
        /// </summary>
        public static void ContentPassword()
        {
            Ownfont10x11.ConvertText("Old Password:", Content2x + 2, Contenty, 0);
            Ownfont10x11.ConvertText("Password:", Content2x + 2, Contenty + 20, 0);
            Ownfont10x11.ConvertText("Password:", Content2x + 2, Contenty + 40, 0);


            Program.DrawTextField(Content2x + 140, Contenty, 18, 100, 16777215);
            Program.DrawTextField(Content2x + 140, Contenty + 20, 18, 100, 16777215);
            Program.DrawTextField(Content2x + 140, Contenty + 40, 18, 100, 16777215);

            Program.DrawButton("Save", "Ownfont10x11", false, x + width - 100, y + height - 20);

            Ownfont10x11.DrawPW(CurrentPWS, Content2x + 144, Contenty + 4, 0);
            Ownfont10x11.DrawPW(NewPW1S, Content2x + 144, Contenty + 24, 0);
            Ownfont10x11.DrawPW(NewPW2S, Content2x + 144, Contenty + 44, 0);

            if (Current == "CurrentPW")
            {
                CurrentPWS = Keyboard.Keyboard.DoingPW();
                CurrentPW = Passwd.Encrypt(Keyboard.Keyboard.Password);
            }
            else if (Current == "NewPW1")
            {
                NewPW1S = Keyboard.Keyboard.DoingPW();
                // Unlike CurrentPW, the new passwords keep the raw keyboard value, and SavePW
                // passes NewPW2 to Passwd.SavePW unchanged.
                NewPW1 = Keyboard.Keyboard.Password;
            }
            else if (Current == "NewPW2")
            {
                NewPW2S = Keyboard.Keyboard.DoingPW();
                NewPW2 = Keyboard.Keyboard.Password;
            }
        }

        public static void SavePW()
        {
            if (CurrentPW == Passwd.Password)
            {
                // The two new entries must match exactly; two empty entries are equal and pass
                // this check.
                if (NewPW1 == NewPW2)
                {
                    Passwd.SavePW(NewPW2);
                }
                else
                {
                    Program.DrawErrorMessage(false, "ERROR! The Passwords are not the same!", 0, 0, 0, 0);
                }
            }
            else
            {
                Program.DrawErrorMessage(false, "ERROR! Current Password is wrong!", 0, 0, 0, 0);
            }
        }

        /// <summary>
        /// Tests run in priority order: the close box, then the three tab labels, then the active
        /// pane's own areas. Because of the else chain, one click triggers at most one of these
        /// groups.
        /// </summary>
        public static void Clicks()
        {
            // The close box is a 10 by 10 area whose left edge is 17 pixels in from the window's
            // right edge, 6 pixels below its top.
            if (Core.Desktop.Mouse.LeftClick((int)(x + width) - 17, (int)y + 6, 10, 10))
            {
                ProfileOpen = false;
            }
            // The tab rows, as wide as their highlights in Draw.
            else if (Core.Desktop.Mouse.LeftClick((int)Contentx, (int)Contenty, 79, 13))
            {
                ContentRight = "Username";
            }
            else if (Core.Desktop.Mouse.LeftClick((int)Contentx, (int)Contenty + 13, 69, 13))
            {
                ContentRight = "Picture";
            }
            else if (Core.Desktop.Mouse.LeftClick((int)Contentx, (int)Contenty + 26, 79, 13))
            {
                ContentRight = "Password";
            }
            else if (ContentRight == "Password")
            {
                ClicksPW();
            }
            else if (ContentRight == "Default" || ContentRight == "Username")
            {
                ClicksUser();
            }
        }

        /// <summary>
        /// Clicking a field clears the keyboard's password buffer, so that field is typed again
        /// from empty.
        /// </summary>
        public static void ClicksPW()
        {
            if (Core.Desktop.Mouse.LeftClick((int)Content2x + 140, (int)Contenty, 100, 18) == true)
            {
                Current = "CurrentPW";
                Keyboard.Keyboard.ClearPW();
            }

            if (Core.Desktop.Mouse.LeftClick((int)Content2x + 140, (int)Contenty + 20, 100, 18) == true)
            {
                Current = "NewPW1";
                Keyboard.Keyboard.ClearPW();
            }

            else if (Core.Desktop.Mouse.LeftClick((int)Content2x + 140, (int)Contenty + 40, 100, 18) == true)
            {
                Current = "NewPW2";
                Keyboard.Keyboard.ClearPW();
            }

            else if (Core.Desktop.Mouse.LeftClick((int)(x + width) - 100, (int)(y + height) - 20, 84, 70) == true)
            {
                SavePW();
            }
        }

        public static void ClicksUser()
        {
            if (Core.Desktop.Mouse.LeftClick((int)Content2x + 110, (int)Contenty + 20, 100, 18) == true)
            {
                Current = "Username";
                // The username field clears the string buffer and the password field clears the
                // password buffer, matching DoingString and DoingPW in ContentUsername.
                Keyboard.Keyboard.ClearString();
            }

            if (Core.Desktop.Mouse.LeftClick((int)Content2x + 110, (int)Contenty + 40, 100, 18) == true)
            {
                Current = "Password";
                Keyboard.Keyboard.ClearPW();
            }

            else if (Core.Desktop.Mouse.LeftClick((int)(x + width) - 100, (int)(y + height) - 20, 84, 70) == true)
            {
                SaveUser();
            }
            // Writes the current username in white at the fixed point (100, 100) every time this
            // runs.
            Ownfont14x16.ConvertText(User.User.Username, 100, 100, 16777215);


        }

    }
}
