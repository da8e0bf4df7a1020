using System.Reflection;
using System.Runtime.Loader;
using System.Text;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RevolutionOS.Tests;

/// <summary>
/// Builds a session script for the stand-in machine. It starts with the boot's three frames and
/// keeps track of where the mouse is, so that clicks can name the point on the screen.
/// </summary>
sealed class Script
{
    readonly StringBuilder lines = new StringBuilder("wait 3\n");
    int x, y;

    public Script Line(string line)
    {
        lines.AppendLine(line);
        return this;
    }

    public Script Keys(params string[] names)
    {
        foreach (string name in names)
        {
            Line("key " + name);
        }
        return this;
    }

    public Script Type(string text) => Keys(text.Select(c => c.ToString().ToUpperInvariant()).ToArray());

    public Script Login() => Type("admin").Keys("Enter").Line("wait 2");

    public Script MoveTo(int toX, int toY)
    {
        while (x != toX || y != toY)
        {
            int dx = Math.Clamp(toX - x, -255, 255), dy = Math.Clamp(toY - y, -255, 255);
            Line($"mouse {dx} {dy}");
            x += dx;
            y += dy;
        }
        return this;
    }

    /// <summary>Moves to the point and presses the left button, leaving it held.</summary>
    public Script Press(int atX, int atY) => MoveTo(atX, atY).Line("mouse 0 0 left");

    public Script Click(int atX, int atY) => Press(atX, atY).Line("mouse 0 0");

    public Session Run() => new Session(lines.ToString());
}

/// <summary>
/// One boot of the kernel through Kernel.Start, in an assembly context of its own so that the
/// kernel's static state starts fresh. When the script has run out, the screen and the kernel's
/// static fields can be read.
/// </summary>
sealed class Session
{
    readonly Assembly kernel;
    public readonly uint[] Screen;

    public Session(string script)
    {
        kernel = new AssemblyLoadContext(null, isCollectible: true)
            .LoadFromAssemblyPath(Path.Combine(AppContext.BaseDirectory, "RevolutionOS.dll"));
        Field("Host.Machine", "Script").SetValue(null, new StringReader(script));
        Type type = kernel.GetType("RevoluionOS.Kernel");
        type.GetMethod("Start").Invoke(Activator.CreateInstance(type), null);
        Screen = (uint[])Get("Host.Machine", "Screen");
    }

    FieldInfo Field(string type, string name) =>
        kernel.GetType(type).GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static);

    public object Get(string type, string name) => Field(type, name).GetValue(null);

    public object Call(string type, string method, params object[] args) =>
        kernel.GetType(type).GetMethod(method).Invoke(null, args);

    public uint Pixel(int x, int y) => Screen[y * 800 + x];

    /// <summary>The pixels of the rectangle from (x, y), width by height.</summary>
    public IEnumerable<uint> Area(int x, int y, int width, int height) =>
        from j in Enumerable.Range(y, height) from i in Enumerable.Range(x, width) select Pixel(i, j);

    /// <summary>
    /// Whether Program.DrawErrorMessage's window for the text stands on the screen: its top border
    /// is a black line as wide as the text gives, centred.
    /// </summary>
    public bool ShowsError(string text)
    {
        int width = text.Length * 10 + 10, height = 39;
        return Area((800 - width) / 2, (600 - height) / 2, width, 1).All(p => p == 0);
    }
}
