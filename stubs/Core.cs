// Stand-in for the OS kit's low-level core (Cosmos.Core): the I/O ports of the PS/2 controller
// and the interrupt handlers, backed by the stand-in machine's 8042 controller (Machine.cs).
namespace Cosmos.Core
{
    public class IOPort
    {
        readonly ushort port;

        public IOPort(ushort port)
        {
            this.port = port;
        }

        public byte Byte
        {
            get { return Host.Controller.Read(port); }
            set { Host.Controller.Write(port, value); }
        }
    }

    public static class BaseIOGroups
    {
        public class MouseGroup
        {
            public readonly IOPort p60 = new IOPort(0x60);
            public readonly IOPort p64 = new IOPort(0x64);
        }

        public static readonly MouseGroup Mouse = new MouseGroup();
    }

    public static class INTs
    {
        public struct IRQContext
        {
        }

        public delegate void IRQDelegate(ref IRQContext aContext);

        static readonly IRQDelegate[] handlers = new IRQDelegate[16];

        public static void SetIrqHandler(byte irq, IRQDelegate handler)
        {
            handlers[irq] = handler;
        }

        /// <summary>Raises the interrupt line: calls the handler set for it, if any.</summary>
        internal static void Raise(byte irq)
        {
            IRQContext context = new IRQContext();
            handlers[irq]?.Invoke(ref context);
        }
    }
}
