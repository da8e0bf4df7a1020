using System;

using RevoluionOS.Core.Desktop.Apps;
using RevoluionOS.Core.Graphics.Font;
using RevoluionOS.Core.Graphics.Formsforuse;
using RevoluionOS.Core.Password;

namespace RevoluionOS.Core.Login
{
    class Screen
    {
        public static Resolution.Resolution Resolution = new Resolution.Resolution();
        public static uint height = 90;
        public static uint width = 260;

        /// <summary>
        /// The message of the last wrong password, shown until the next key.
        /// </summary>
        public static string Message = "";

        /// <summary>
        /// One frame of the login screen: draws it whole, reads one key into the password field
        /// and checks the password on Enter. The right one ends Kernel.loop.
        /// </summary>
        public static void Login()
        {
            uint x = (Resolution.uwidth - width) / 2;
            uint y = (Resolution.uheight - height) / 2;

            Forms.Rectangle(0, 0, Resolution.uwidth, Resolution.uheight, 0x383838);
            Program.DrawSmall("Login", x, y, height, width);
            Ownfont10x11.ConvertText("User: " + User.User.Username, Program.Contentx + 2, Program.Contenty + 4, 0);
            Ownfont10x11.ConvertText("Password:", Program.Contentx + 2, Program.Contenty + 30, 0);
            Program.DrawTextField(Program.Contentx + 102, Program.Contenty + 26, 18, 130, 0xFFFFFF);

            Keyboard.Keyboard.DoingPW();
            if (Keyboard.Keyboard.key == ConsoleKey.Enter)
            {
                if (Passwd.Encrypt(Keyboard.Keyboard.Password) == Passwd.Password)
                {
                    Kernel.loop = false;
                }
                else
                {
                    Message = "Wrong password!";
                }
                Keyboard.Keyboard.ClearPW();
            }
            else if (Keyboard.Keyboard.key != 0)
            {
                Message = "";
            }

            Ownfont10x11.DrawPW(Keyboard.Keyboard.TheString, Program.Contentx + 106, Program.Contenty + 30, 0);
            if (Message != "")
            {
                Program.DrawErrorMessage(false, Message, 0, 0, 0, 0);
            }
        }
    }
}
