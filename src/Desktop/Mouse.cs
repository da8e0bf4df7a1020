/*
 * Reads a PS/2 mouse directly through the controller's data and command/status ports. It tracks
 * the cursor position and button state from interrupt packets and answers hit tests for the
 * desktop. Initialize must run first: it enables the mouse port and its interrupt, then installs
 * HandleMouse, which builds three-byte packets into the shared X, Y and Buttons fields. LeftClick,
 * RightClick and MiddleClick only read that state. Clicks routes each click to the clock, the
 * status bar popup and the open app. Draw paints the cursor at X, Y in the style that MouseType
 * names.
 */
using Cosmos.Core;
using System;

namespace RevoluionOS.Core.Desktop
{
    class Mouse
    {
        public static Cosmos.Hardware.Mouse cMouse = new Cosmos.Hardware.Mouse();
        public static Resolution.Resolution Resolution = new Resolution.Resolution();
        public static Mouse Mousemouse = new Mouse();
        public static string MouseType = "Default";
        static public int X;
        static public int Y;
        /// <summary>
        /// Holds the bytes of the packet being assembled; only slots 0 to 2 are used.
        /// </summary>
        static byte[] mouse_byte = new byte[4];
        /// <summary>
        /// Index, 0 to 2, of the packet byte that HandleMouse expects next.
        /// </summary>
        static byte mouse_cycle = 0x00;
        /// <summary>
        /// Comes from the low three bits of each packet's first byte. With several buttons held it
        /// is a combination such as Left | Right.
        /// </summary>
        public static MouseState Buttons;

        public enum MouseState
        {
            None = 0,
            Left = 1,
            Right = 2,
            Middle = 4
        }


        public static void Draw()
        {
            int MouseCursorX = Mousex();
            int MouseCursorY = Mousey();

            // The two styles are checked by separate ifs; any other MouseType draws no cursor.
            if (MouseType == "Default")
            {
                Graphics.Formsforuse.Forms.DrawBlackWhite(Graphics.Cursor.NormalCursor, 8, 12, (uint)MouseCursorX, (uint)MouseCursorY);
            }
            if (MouseType == "NoToActa")
            {
                Graphics.Font.Ownfont7x8.ConvertText("ACTA", (uint)(MouseCursorX - 1), (uint)MouseCursorY + 9, 16777215U);
                Graphics.Formsforuse.Forms.DrawArray(Style.Mouse.NoToActa.NoActaMouse, 27, 27, (uint)MouseCursorX, (uint)MouseCursorY, 13458524);
            }
        }

        public static void Start()
        {
            Initialize();
            // The values returned here are discarded; Mousex and Mousey only read X and Y.
            Mousex();
            Mousey();
        }

        public static void InitializeCosmosMouse()
        {
            cMouse.Initialize();
        }

        static public int Mousex()
        {
            return X;
        }

        static public int Mousey()
        {
            return Y;
        }

        public static void Initialize()
        {
            WaitSignal();
            // Command 0xA8 enables the second PS/2 port, where the mouse is attached.
            Cosmos.Core.BaseIOGroups.Mouse.p64.Byte = 0xA8;

            WaitSignal();
            // Command 0x20 asks for the controller's configuration byte, which then arrives on the
            // data port.
            Cosmos.Core.BaseIOGroups.Mouse.p64.Byte = 0x20;

            WaitData();
            // Setting bit 1 of the configuration turns on the mouse interrupt; command 0x60 below
            // writes the byte back.
            byte final = (byte)(Cosmos.Core.BaseIOGroups.Mouse.p60.Byte | 2);

            WaitSignal();
            Cosmos.Core.BaseIOGroups.Mouse.p64.Byte = 0x60;

            WaitSignal();
            Cosmos.Core.BaseIOGroups.Mouse.p60.Byte = final;

            // 0xF6 restores the mouse's default settings and 0xF4 turns on packet reporting. Each
            // reply byte is read and discarded.
            Write(0xF6);
            Read();

            Write(0xF4);
            Read();

            // From here on, each IRQ 12 hands one packet byte to HandleMouse.
            INTs.SetIrqHandler(12, HandleMouse);
        }
        static byte Read()
        {
            WaitData();
            return Cosmos.Core.BaseIOGroups.Mouse.p60.Byte;
        }

        static void Write(byte b)
        {
            WaitSignal();
            // Prefix 0xD4 sends the following data byte to the mouse instead of the keyboard.
            Cosmos.Core.BaseIOGroups.Mouse.p64.Byte = 0xD4;

            WaitSignal();
            Cosmos.Core.BaseIOGroups.Mouse.p60.Byte = b;
        }
        /// <summary>
        /// Spins until bit 0 of the status port is set (a byte waits on 0x60), for at most 100
        /// polls. On timeout it returns anyway, so the next read may get a stale byte.
        /// </summary>
        static void WaitData()
        {
            for (int timeout = 0; timeout < 100 & (Cosmos.Core.BaseIOGroups.Mouse.p64.Byte & 1) == 0; timeout++)
            {
            }
        }

        static void WaitSignal()
        {
            // Spins while bit 1 of the status port is set (the controller's input buffer is still
            // full), for at most 100 polls, then lets the caller write anyway.
            for (int timeout = 0; timeout < 100 & (Cosmos.Core.BaseIOGroups.Mouse.p64.Byte & 2) != 0; timeout++)
            {
            }
        }

        public static void HandleMouse(ref INTs.IRQContext context)
        {
            // Each interrupt reads one byte, and mouse_cycle records which byte of the packet it
            // is.
            switch (mouse_cycle)
            {
                case 0:
                    {
                        mouse_byte[0] = Read();
                        // The device always sets bit 3 in a packet's first byte. A byte without it
                        // is dropped and the cycle stays at 0, which realigns a stream that lost
                        // its place.
                        if ((mouse_byte[0] & 0x08) == 0x08)
                            mouse_cycle = 1;
                        break;
                    }

                case 1:
                    {
                        mouse_byte[1] = Read();
                        mouse_cycle = 2;
                        break;
                    }

                case 2:
                    {
                        mouse_byte[2] = Read();
                        mouse_cycle = 0;
                        // Bit 4 of the first byte marks X as negative. The byte is then the low
                        // part of a two's complement, so its size is (byte ^ 0xFF) + 1: a raw
                        // 0xFE (−2) moves X by 2.
                        if ((mouse_byte[0] & 0x10) == 0x10)
                            X -= (mouse_byte[1] ^ 0xFF) + 1;
                        else
                            X += mouse_byte[1];
                        // Y is inverted because the device counts upward as positive while screen
                        // Y grows downward. With bit 5 set, a raw 0xFB (−5) adds 5.
                        if ((mouse_byte[0] & 0x20) == 0x20)
                            Y += (mouse_byte[2] ^ 0xFF) + 1;
                        else
                            Y -= mouse_byte[2];
                        // The position is clamped to the screen.
                        if (Y < 0)
                            Y = 0;
                        if (X < 0)
                            X = 0;
                        if (Y > Resolution.height - 1)
                            Y = Resolution.height - 1;
                        if (X > Resolution.width - 1)
                            X = Resolution.width - 1;
                        // Bit 0 is left, bit 1 right and bit 2 middle, matching the MouseState
                        // values.
                        Buttons = (MouseState)(mouse_byte[0] & 0x07);
                        break;
                    }
            }
        }


        /// <summary>
        /// Only an exact single-button state gives "left", "right" or "middle"; holding two buttons
        /// reads as "none".
        /// </summary>
        public static string CheckClick()
        {
            String Buttontype = "none";

            if (MouseState.Left == Buttons)
            {
                Buttontype = "left";
            }
            else if (MouseState.Right == Buttons)
            {
                Buttontype = "right";
            }
            else if (MouseState.Middle == Buttons)
            {
                Buttontype = "middle";
            }
            else if (MouseState.None == Buttons)
            {
                Buttontype = "none";
            }
            else
            {
                Buttontype = "none";
            }

            return Buttontype;
        }

        public static bool LeftClick(int x, int y, int width, int height)
        {
            // This call's result is discarded; the condition below calls CheckClick again.
            CheckClick();

            // Both bounds are inclusive: width 10 at x 5 accepts 5 through 15, which is 11 pixels.
            if ((Mousex() >= x && Mousey() >= y) && (Mousex() <= (x + width) && Mousey() <= (y + height))
                && CheckClick() == "left")
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public static bool RightClick(int x, int y, int width, int height)
        {
            if ((Mousex() >= x && Mousey() >= y) && (Mousex() <= (x + width) && Mousey() <= (y + height))
                && CheckClick() == "right")
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public static bool MiddleClick(int x, int y, int width, int height)
        {
            if ((Mousex() >= x && Mousey() >= y) && (Mousex() <= (x + width) && Mousey() <= (y + height))
                && CheckClick() == "middle")
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public static void Clicks()
        {
            // The clock area starts 53 pixels left of the screen's right edge and spans the status
            // bar's height.
            if (LeftClick(Resolution.width - 53, 0, 55, (int)Graphics.Statusbar.Statusbar.Statusbarheight))
            {
                Core.Desktop.Apps.ClockPopup.Click = true;
                Core.Desktop.Apps.ClockPopup.Open();
            }
            else if (LeftClick((int)(Graphics.Statusbar.Statusbar.Statusbarheight - 10) / 2, (int)(Graphics.Statusbar.Statusbar.Statusbarheight - 10) / 2, 10, 10))
            {
                Graphics.Statusbar.Statusbar.PopupOpen = true;
                Graphics.Statusbar.Statusbar.StatusBarPopUp();
            }


            // Settings is checked before About, as in Apps.OpenedApps. The status bar popup is
            // checked separately, so one click can reach both an app and the popup.
            if (Core.Desktop.Apps.Settings.Settings.SettingsOpen)
            {
                Core.Desktop.Apps.Settings.Settings.Clicks();
            }
            else if (Core.Desktop.Apps.About.AboutOpen)
            {
                Core.Desktop.Apps.About.Clicks();
            }

            if (Graphics.Statusbar.Statusbar.PopupOpen)
            {
                Graphics.Statusbar.Statusbar.Clicks();
 
            }

        }
    }
}
