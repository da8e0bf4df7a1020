/*
 * Turns key presses into text held in shared static fields and, in DoingKeyboard, draws that text.
 * Each read goes through aKeyboard.GetKey into the key field. GetChar or GetPWChar maps the key to
 * a string in input, and WholeString or WholePWString appends it and resets input to empty.
 * TheString is the text to show, and Password holds the typed password, which TheString mirrors
 * with one star per character. DELPW trims both strings, while ClearString and ClearPW reset them.
 * Enter, DELPW and the two mapping methods each make their own GetKey call, so callers choose the
 * order in which these reads happen.
 */
using System;

using RevoluionOS.Core.Graphics;
using RevoluionOS.Core.Graphics.Font;
using RevoluionOS.Core.Desktop.Apps;

using Cosmos.System.FileSystem;
using Cosmos.System.FileSystem.VFS;
using Cosmos.System.FileSystem.Listing;
using Cosmos.HAL;
using Cosmos.Common;
using Cosmos.Core;

namespace RevoluionOS.Core.Keyboard
{
    class Keyboard
    {
        #region field
        /// <summary>
        /// Last key read; every GetKey call in this class overwrites it.
        /// </summary>
        public static ConsoleKey key = ConsoleKey.A;
        /// <summary>
        /// One keyboard object shared by every read in this class.
        /// </summary>
        public static Cosmos.Hardware.Keyboard aKeyboard = new Cosmos.Hardware.Keyboard();
        /// <summary>
        /// Result of the last mapping. WholeString and WholePWString set it back to empty after
        /// appending, which is why an unmapped key adds nothing through them.
        /// </summary>
        public static string input = "";
        /// <summary>
        /// Text to show: the typed characters, or stars while a password is entered.
        /// </summary>
        public static string TheString = "";
        /// <summary>
        /// Password characters as typed, kept apart from the stars in TheString.
        /// </summary>
        public static string Password = "";
        #endregion

        #region DoingPW/String
        /// <summary>
        /// Reads one key into TheString, then redraws the whole string at (x, y), so each call
        /// shows every character typed so far. Ownfont10x11 goes through DrawPW rather than
        /// ConvertText. Any other font name draws a fixed error text in Ownfont14x16 instead of the
        /// input.
        /// </summary>
        public static void DoingKeyboard(string Font, uint x, uint y, uint color)
        {
            WholeString();
            switch (Font)
            {
                case "Ownfont14x16":
                    Ownfont14x16.ConvertText(TheString, x, y, color);
                    break;
                case "Ownfont10x11":
                    Ownfont10x11.DrawPW(TheString, x, y, color);
                    break;
                default:
                    Ownfont14x16.ConvertText("EROR! WORNG STRING: FONT!", x, y, color);
                    break;
            }
        }
        /// <summary>
        /// Reads one key into Password and returns TheString, which holds only stars; the typed
        /// characters stay in Password.
        /// </summary>
        public static string DoingPW()
        {
            WholePWString();

            // After WholePWString, TheString holds one star per password character, for example
            // "***" for "abc".
            return TheString;
        }
        /// <summary>
        /// Reads one key through GetChar and returns all the text so far, not just the new
        /// character.
        /// </summary>
        public static string DoingString()
        {
            WholeString();

            return TheString;
        }
        #endregion
        #region Keyboard Extras

        /// <summary>
        /// Reads a key of its own and, only for Delete, drops the last character of both Password
        /// and TheString. This keeps their lengths in step for the star padding in WholePWString.
        /// </summary>
        public static void DELPW()
        {
            aKeyboard.GetKey(out key);
            switch (key)
            {
                case ConsoleKey.Delete:
                    Program.DrawErrorMessage(false, "asd", 0, 0, 0,0);
                    // Each guard skips an empty string, so Substring never gets a negative length.
                    if (Password.Length > 0)
                    {
                        Password = Password.Substring(0, Password.Length - 1);
                    }
                    if (TheString.Length > 0)
                    {
                        TheString = TheString.Substring(0, TheString.Length - 1);
                    }
                    break;
            }
        }
        /// <summary>
        /// Appends whatever GetChar returned. That may be a label several characters long, such as
        /// "F1" or "ESC", or nothing at all for an unmapped key.
        /// </summary>
        public static void WholeString()
        {
            TheString += GetChar();
            input = "";
        }
        public static void WholePWString()
        {
            Password += GetPWChar();

            // Pads TheString with stars until it is as long as Password. With Password "ab" and
            // TheString "**", pressing c makes Password "abc", and the loop runs once for i = 2.
            // After ClearString, which keeps Password, the loop restores one star per password
            // character.
            for (int i = TheString.Length; i < Password.Length; i++)
            {
                TheString += "*";
            }
            input = "";
        }
        /// <summary>
        /// Reads a key of its own and reports whether it was Enter. The key it reads is only
        /// compared, never added to any string.
        /// </summary>
        public static bool Enter()
        {
            aKeyboard.GetKey(out key);

            if (key == ConsoleKey.Enter)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Empties the shown text but keeps Password; ClearPW resets a password entry fully.
        /// </summary>
        public static void ClearString()
        {
            input = "";
            TheString = "";
        }
        public static void ClearPW()
        {
            input = "";
            TheString = "";
            Password = "";
        }
        #endregion
        #region GetChar
        /// <summary>
        /// Maps only the letters A to Z, as lower case, and the numpad digits. Every other key
        /// leaves input as it was, which is empty when this is called through WholePWString.
        /// </summary>
        public static string GetPWChar()
        {
            aKeyboard.GetKey(out key);
            switch (key)
            {
                case ConsoleKey.A:
                    input = "a";
                    break;
                case ConsoleKey.B:
                    input = "b";
                    break;
                case ConsoleKey.C:
                    input = "c";
                    break;
                case ConsoleKey.D:
                    input = "d";
                    break;
                case ConsoleKey.E:
                    input = "e";
                    break;
                case ConsoleKey.F:
                    input = "f";
                    break;
                case ConsoleKey.G:
                    input = "g";
                    break;
                case ConsoleKey.H:
                    input = "h";
                    break;
                case ConsoleKey.I:
                    input = "i";
                    break;
                case ConsoleKey.J:
                    input = "j";
                    break;
                case ConsoleKey.K:
                    input = "k";
                    break;
                case ConsoleKey.L:
                    input = "l";
                    break;
                case ConsoleKey.M:
                    input = "m";
                    break;
                case ConsoleKey.N:
                    input = "n";
                    break;
                case ConsoleKey.O:
                    input = "o";
                    break;
                case ConsoleKey.P:
                    input = "p";
                    break;
                case ConsoleKey.Q:
                    input = "q";
                    break;
                case ConsoleKey.R:
                    input = "r";
                    break;
                case ConsoleKey.S:
                    input = "s";
                    break;
                case ConsoleKey.T:
                    input = "t";
                    break;
                case ConsoleKey.U:
                    input = "u";
                    break;
                case ConsoleKey.V:
                    input = "v";
                    break;
                case ConsoleKey.W:
                    input = "w";
                    break;
                case ConsoleKey.X:
                    input = "x";
                    break;
                case ConsoleKey.Y:
                    input = "y";
                    break;
                case ConsoleKey.Z:
                    input = "z";
                    break;

                // Only numpad digits are mapped here; the top-row digit keys fall through and add
                // nothing.
                case ConsoleKey.NumPad0:
                    input = "0";
                    break;
                case ConsoleKey.NumPad1:
                    input = "1";
                    break;
                case ConsoleKey.NumPad2:
                    input = "2";
                    break;
                case ConsoleKey.NumPad3:
                    input = "3";
                    break;
                case ConsoleKey.NumPad4:
                    input = "4";
                    break;
                case ConsoleKey.NumPad5:
                    input = "5";
                    break;
                case ConsoleKey.NumPad6:
                    input = "6";
                    break;
                case ConsoleKey.NumPad7:
                    input = "7";
                    break;
                case ConsoleKey.NumPad8:
                    input = "8";
                    break;
                case ConsoleKey.NumPad9:
                    input = "9";
                    break;
            }

            return input;
        }
        /// <summary>
        /// Maps keys as GetPWChar does and adds labels for function keys, arrows, Backspace and
        /// Escape, plus a few symbols, space, and five spaces for Tab. Keys with empty cases, like
        /// keys not listed at all, leave input unchanged. So if this is called directly after a
        /// mapped key, with no reset in between, such a key returns that earlier string again.
        /// </summary>
        public static string GetChar()
        {
            aKeyboard.GetKey(out key);
            switch (key)
            {
                case ConsoleKey.A:
                    input = "a";
                    break;
                case ConsoleKey.B:
                    input = "b";
                    break;
                case ConsoleKey.C:
                    input = "c";
                    break;
                case ConsoleKey.D:
                    input = "d";
                    break;
                case ConsoleKey.E:
                    input = "e";
                    break;
                case ConsoleKey.F:
                    input = "f";
                    break;
                case ConsoleKey.G:
                    input = "g";
                    break;
                case ConsoleKey.H:
                    input = "h";
                    break;
                case ConsoleKey.I:
                    input = "i";
                    break;
                case ConsoleKey.J:
                    input = "j";
                    break;
                case ConsoleKey.K:
                    input = "k";
                    break;
                case ConsoleKey.L:
                    input = "l";
                    break;
                case ConsoleKey.M:
                    input = "m";
                    break;
                case ConsoleKey.N:
                    input = "n";
                    break;
                case ConsoleKey.O:
                    input = "o";
                    break;
                case ConsoleKey.P:
                    input = "p";
                    break;
                case ConsoleKey.Q:
                    input = "q";
                    break;
                case ConsoleKey.R:
                    input = "r";
                    break;
                case ConsoleKey.S:
                    input = "s";
                    break;
                case ConsoleKey.T:
                    input = "t";
                    break;
                case ConsoleKey.U:
                    input = "u";
                    break;
                case ConsoleKey.V:
                    input = "v";
                    break;
                case ConsoleKey.W:
                    input = "w";
                    break;
                case ConsoleKey.X:
                    input = "x";
                    break;
                case ConsoleKey.Y:
                    input = "y";
                    break;
                case ConsoleKey.Z:
                    input = "z";
                    break;
                
                case ConsoleKey.NumPad0:
                    input = "0";
                    break;
                case ConsoleKey.NumPad1:
                    input = "1";
                    break;
                case ConsoleKey.NumPad2:
                    input = "2";
                    break;
                case ConsoleKey.NumPad3:
                    input = "3";
                    break;
                case ConsoleKey.NumPad4:
                    input = "4";
                    break;
                case ConsoleKey.NumPad5:
                    input = "5";
                    break;
                case ConsoleKey.NumPad6:
                    input = "6";
                    break;
                case ConsoleKey.NumPad7:
                    input = "7";
                    break;
                case ConsoleKey.NumPad8:
                    input = "8";
                    break;
                case ConsoleKey.NumPad9:
                    input = "9";
                    break;

                // Function keys map to their names, adding two or three letters to the text.
                case ConsoleKey.F1:
                    input = "F1";
                    break;
                case ConsoleKey.F2:
                    input = "F2";
                    break;
                case ConsoleKey.F3:
                    input = "F3";
                    break;
                case ConsoleKey.F4:
                    input = "F4";
                    break;
                case ConsoleKey.F5:
                    input = "F5";
                    break;
                case ConsoleKey.F6:
                    input = "F6";
                    break;
                case ConsoleKey.F7:
                    input = "F7";
                    break;
                case ConsoleKey.F8:
                    input = "F8";
                    break;
                case ConsoleKey.F9:
                    input = "F9";
                    break;
                case ConsoleKey.F10:
                    input = "F10";
                    break;
                case ConsoleKey.F11:
                    input = "F11";
                    break;
                case ConsoleKey.F12:
                    input = "F12";
                    break;

                case ConsoleKey.OemMinus:
                    input = "-";
                    break;
                case ConsoleKey.OemComma:
                    input = ",";
                    break;
                case ConsoleKey.OemPlus:
                    input = "+";
                    break;

                // Backspace, the arrows and Escape give word labels rather than actions;
                // WholeString appends these labels as text.
                case ConsoleKey.Backspace:
                    input = "DEL";
                    break;
                case ConsoleKey.DownArrow:
                    input = "DOWN";
                    break;
                case ConsoleKey.UpArrow:
                    input = "UP";
                    break;
                case ConsoleKey.LeftArrow:
                    input = "LEFT";
                    break;
                case ConsoleKey.RightArrow:
                    input = "RIGHT";
                    break;
                case ConsoleKey.Spacebar:
                    input = " ";
                    break;
                case ConsoleKey.Divide:
                    input = "/";
                    break;
                case ConsoleKey.Escape:
                    input = "ESC";
                    break;
                // Tab gives five spaces rather than a tab character.
                case ConsoleKey.Tab:
                    input = "     ";
                    break;
                // The empty cases from here on, including the top-row digits and the numeric key
                // codes, leave input unchanged, just as unlisted keys do.
                case (ConsoleKey)28:
                    break;
                case (ConsoleKey)29:
                    break;
                case (ConsoleKey)30:
                    break;
                case (ConsoleKey)31:
                    break;
                case ConsoleKey.PageUp:
                    break;
                case ConsoleKey.PageDown:
                    break;
                case ConsoleKey.End:
                    break;
                case ConsoleKey.Home:
                    break;
                case ConsoleKey.Select:
                    break;
                case ConsoleKey.Print:
                    break;
                case ConsoleKey.Execute:
                    break;
                case ConsoleKey.PrintScreen:
                    break;
                case ConsoleKey.Insert:
                    break;
                case ConsoleKey.Delete:
                    break;
                case ConsoleKey.Help:
                    break;
                case ConsoleKey.D0:
                    break;
                case ConsoleKey.D1:
                    break;
                case ConsoleKey.D2:
                    break;
                case ConsoleKey.D3:
                    break;
                case ConsoleKey.D4:
                    break;
                case ConsoleKey.D5:
                    break;
                case ConsoleKey.D6:
                    break;
                case ConsoleKey.D7:
                    break;
                case ConsoleKey.D8:
                    break;
                case ConsoleKey.D9:
                    break;
                case (ConsoleKey)58:
                    break;
                case (ConsoleKey)59:
                    break;
                case (ConsoleKey)60:
                    break;
                case (ConsoleKey)61:
                    break;
                case (ConsoleKey)62:
                    break;
                case (ConsoleKey)63:
                    break;
                case (ConsoleKey)64:
                    break;
                case ConsoleKey.LeftWindows:
                    break;
                case ConsoleKey.RightWindows:
                    break;
                case ConsoleKey.Applications:
                    break;
                case (ConsoleKey)94:
                    break;
                case ConsoleKey.Sleep:
                    break;
                case ConsoleKey.Multiply:
                    break;
                case ConsoleKey.Add:
                    break;
                case ConsoleKey.Separator:
                    break;
                case ConsoleKey.Subtract:
                    break;
                case ConsoleKey.Decimal:
                    break;
            }

            return input;
        }
        #endregion
    }
}
