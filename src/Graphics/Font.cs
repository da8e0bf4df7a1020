using System;

using RevoluionOS.Core.Graphics.Formsforuse;

namespace RevoluionOS.Core.Graphics.Font
{
    /// <summary>
    /// The glyph table that the fonts share: a 5 by 7 glyph for each of Characters, each glyph
    /// 7 rows of 5 bits (the leftmost column in bit 4), a row written as two hex digits.
    /// </summary>
    class Glyphs
    {
        public static string Characters = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789.,:!-+/*()?";
        public static string Rows =
            "0E11111F1111111E11111E11111E0E11101010110E1E11111111111E1F10101E10101F1F10101E101010" +
            "0E11101711110F1111111F1111110E04040404040E0702020202120C111214181412111010101010101F" +
            "111B1515111111111119151311110E11111111110E1E11111E1010100E11111115120D1E11111E141211" +
            "0F10100E01011E1F0404040404041111111111110E11111111110A041111111515150A11110A040A1111" +
            "11110A040404041F01020408101F00000E010F110F1010161911111E00000E1010110E01010D1311110F" +
            "00000E111F100E0609081C080808000F11110F010E1010161911111104000C0404040E0200060202120C" +
            "101012141814120C04040404040E00001A151511110000161911111100000E1111110E00001E111E1010" +
            "00000D130F01010000161910101000000E100E011E08081C080809060000111111130D00001111110A04" +
            "0000111115150A0000110A040A11000011110F010E00001F0204081F0E11131519110E040C040404040E" +
            "0E11010204081F1F02040201110E02060A121F02021F101E0101110E0608101E11110E1F010204080808" +
            "0E11110E11110E0E11110F01020C00000000000C0C000000000C0408000C0C000C0C0004040404040004" +
            "0000001F0000000004041F040400000102040810000004150E1504000204080808040208040202020408" +
            "0E110102040004";

        /// <summary>
        /// Draws the text left to right from (x, y), one glyph a cell of cellwidth pixels, each
        /// glyph pixel a square of scale. A character with no glyph leaves its cell empty.
        /// </summary>
        public static void Draw(string text, uint x, uint y, uint color, uint cellwidth, uint scale)
        {
            for (int i = 0; i < text.Length; i++)
            {
                int glyph = Characters.IndexOf(text[i]);
                if (glyph < 0)
                {
                    continue;
                }
                for (int row = 0; row < 7; row++)
                {
                    int bits = Convert.ToInt32(Rows.Substring((glyph * 7 + row) * 2, 2), 16);
                    for (int column = 0; column < 5; column++)
                    {
                        if ((bits & (0x10 >> column)) != 0)
                        {
                            Forms.Rectangle(x + (uint)i * cellwidth + (uint)column * scale, y + (uint)row * scale, scale, scale, (int)color);
                        }
                    }
                }
            }
        }
    }

    class Ownfont7x8
    {
        public static void ConvertText(string text, uint x, uint y, uint color = 0)
        {
            Glyphs.Draw(text, x, y, color, 7, 1);
        }
    }

    class Ownfont10x11
    {
        public static void ConvertText(string text, uint x, uint y, uint color = 0)
        {
            Glyphs.Draw(text, x, y, color, 10, 1);
        }

        /// <summary>Draws one '*' for each character of the text.</summary>
        public static void DrawPW(string text, uint x, uint y, uint color)
        {
            ConvertText(new string('*', text.Length), x, y, color);
        }
    }

    class Ownfont14x16
    {
        public static void ConvertText(string text, uint x, uint y, uint color = 0)
        {
            Glyphs.Draw(text, x, y, color, 14, 2);
        }
    }

    class Ownfont5x5
    {
        /// <summary>
        /// The copyright sign, 7 by 7.
        /// </summary>
        public static uint[] Copyright = new uint[]
        {
            0,1,1,1,1,1,0,
            1,0,0,0,0,0,1,
            1,0,1,1,1,0,1,
            1,0,1,0,0,0,1,
            1,0,1,1,1,0,1,
            1,0,0,0,0,0,1,
            0,1,1,1,1,1,0
        };

        /// <summary>
        /// Draws a glyph array of width by height, its entries 1 in the colour.
        /// </summary>
        public static void DrawTextSpecial(uint[] glyph, int width, int height, uint x, uint y, uint color)
        {
            Forms.DrawArray(glyph, width, height, x, y, color);
        }
    }
}
