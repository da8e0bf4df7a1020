// Stand-in for the OS kit's kernel base class (Cosmos.System), for running the kernel as a .NET
// program on the stand-in machine in this folder. Only what the kernel uses.
namespace Cosmos.System
{
    public abstract class Kernel
    {
        protected abstract void BeforeRun();

        protected abstract void Run();

        /// <summary>
        /// Runs BeforeRun, then Run again and again until the machine powers off (its session
        /// script has run out), then returns.
        /// </summary>
        public void Start()
        {
            try
            {
                BeforeRun();
                while (true)
                {
                    Run();
                }
            }
            catch (Host.PowerOff)
            {
            }
        }
    }
}

// Namespaces of the kit that the kernel imports and uses nothing from.
namespace Cosmos.System.Graphics { }
namespace Cosmos.System.FileSystem { }
namespace Cosmos.System.FileSystem.VFS { }
namespace Cosmos.System.FileSystem.Listing { }
namespace Cosmos.Common { }
