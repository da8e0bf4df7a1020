// Stand-in for the machine the kernel boots on: it replaces the virtual machine, its PS/2
// controller, mouse and keyboard. It feeds the kernel keys and mouse packets from a session script
// and saves the screen as a PPM image. The script format is in README.md.
using System;
using System.Collections.Generic;
using System.IO;

namespace Host
{
    /// <summary>The host's boot part.</summary>
    public static class Program
    {
        public static void Main()
        {
            new RevoluionOS.Kernel().Start();
        }
    }

    /// <summary>Thrown by the machine when it powers off; Kernel.Start ends on it.</summary>
    public class PowerOff : Exception
    {
    }

    public static class Machine
    {
        /// <summary>
        /// The session script: when none is set, the program's first argument names it, else it is
        /// read from standard input.
        /// </summary>
        public static TextReader Script;

        /// <summary>The keys pressed and not yet read, oldest first.</summary>
        public static readonly Queue<ConsoleKey> Keys = new Queue<ConsoleKey>();

        /// <summary>The last frame shown, row by row, as 0xRRGGBB.</summary>
        public static uint[] Screen = new uint[0];
        public static int Width;
        public static int Height;

        static int waiting;

        /// <summary>Shows a frame, then moves on by one frame of the script.</summary>
        public static void Show(uint[] frame, int width, int height)
        {
            Screen = (uint[])frame.Clone();
            Width = width;
            Height = height;
            Step();
        }

        static void Step()
        {
            if (waiting > 0)
            {
                waiting--;
                return;
            }
            if (Script == null)
            {
                string[] args = Environment.GetCommandLineArgs();
                Script = args.Length > 1 ? File.OpenText(args[1]) : Console.In;
            }
            string line;
            while ((line = Script.ReadLine()) != null)
            {
                string[] word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                if (word.Length == 0 || word[0].StartsWith("#"))
                {
                    continue;
                }
                switch (word[0])
                {
                    case "shot":
                        Shot(word[1]);
                        continue;
                    case "key":
                        Keys.Enqueue(Enum.Parse<ConsoleKey>(word[1]));
                        return;
                    case "mouse":
                        Controller.Packet(int.Parse(word[1]), int.Parse(word[2]), word.Length > 3 ? word[3] : "");
                        return;
                    case "wait":
                        waiting = (word.Length > 1 ? int.Parse(word[1]) : 1) - 1;
                        return;
                    default:
                        throw new FormatException("unknown script line: " + line);
                }
            }
            throw new PowerOff();
        }

        /// <summary>Writes the last frame shown as a binary PPM (P6).</summary>
        static void Shot(string file)
        {
            using (BinaryWriter writer = new BinaryWriter(File.Create(file)))
            {
                writer.Write(System.Text.Encoding.ASCII.GetBytes("P6\n" + Width + " " + Height + "\n255\n"));
                foreach (uint pixel in Screen)
                {
                    writer.Write((byte)(pixel >> 16));
                    writer.Write((byte)(pixel >> 8));
                    writer.Write((byte)pixel);
                }
            }
        }
    }

    /// <summary>The 8042 PS/2 controller, port 0x60 (data) and 0x64 (status and commands), with a mouse behind it.</summary>
    public static class Controller
    {
        static readonly Queue<byte> output = new Queue<byte>();
        static byte configuration;
        static byte command;
        static bool reporting;

        /// <summary>
        /// Status polls left before the mouse's answer to a command reaches 0x60: the mouse takes
        /// a moment to answer. 0 when no answer is on its way.
        /// </summary>
        static int answerIn;

        public static byte Read(ushort port)
        {
            if (port == 0x64)
            {
                if (answerIn > 0 && --answerIn == 0)
                {
                    output.Enqueue(0xFA);
                }
                // Bit 0: a byte waits on 0x60.
                return (byte)(output.Count > 0 ? 1 : 0);
            }
            return output.Count > 0 ? output.Dequeue() : (byte)0;
        }

        public static void Write(ushort port, byte value)
        {
            if (port == 0x64)
            {
                command = value;
                if (value == 0x20)
                {
                    output.Enqueue(configuration);
                }
                return;
            }
            if (command == 0x60)
            {
                configuration = value;
            }
            else if (command == 0xD4)
            {
                // The mouse: F4 turns its reports on, F6 sets the defaults (reports off).
                if (value == 0xF4 || value == 0xF6)
                {
                    reporting = value == 0xF4;
                }
                answerIn = 2;
            }
            command = 0;
        }

        /// <summary>
        /// Sends one movement packet as a PS/2 mouse does: dx to the right, dy down the screen
        /// (the packet itself counts Y up), each byte on 0x60 with IRQ 12 raised.
        /// </summary>
        public static void Packet(int dx, int dy, string button)
        {
            if (!reporting)
            {
                return;
            }
            int up = -dy;
            int buttons = button == "left" ? 1 : button == "right" ? 2 : button == "middle" ? 4 : 0;
            byte first = (byte)(0x08 | buttons | (dx < 0 ? 0x10 : 0) | (up < 0 ? 0x20 : 0));
            foreach (byte b in new byte[] { first, (byte)dx, (byte)up })
            {
                output.Enqueue(b);
                Cosmos.Core.INTs.Raise(12);
            }
        }
    }
}
