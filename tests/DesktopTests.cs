/*
 * Boots the kernel after a login and checks the desktop by reading screen pixels and the kernel's
 * static fields. Each Session is a fresh boot. Script methods append to the same Script and return
 * it, so running a Script again after adding lines replays everything it already held.
 */
namespace RevolutionOS.Tests;

public class DesktopTests
{
    const string Statusbar = "RevoluionOS.Core.Graphics.Statusbar.Statusbar";

    [Fact]
    public void DesktopShowsBackgroundWallpaperStatusBarClockAndIcons()
    {
        Session s = new Script().Login().Run();

        Assert.Equal(0u, s.Pixel(700, 500));
        Assert.Equal(255u, s.Pixel(450, 300));
        Assert.Equal(0xD3D3D3u, s.Pixel(400, 10));
        Assert.Equal(0xFFFAFAu, s.Pixel(12, 14));
        Assert.Contains(0u, s.Area(746, 5, 50, 7));
        Assert.Equal(3684408u, s.Pixel(9, 32));
        Assert.Equal(60927u, s.Pixel(59, 40));
        Assert.Equal(60927u, s.Pixel(96, 40));
        // Each label under its icon: Disks, Apps and Games.
        Assert.Contains(0xFFFFFFu, s.Area(5, 57, 35, 7));
        Assert.Contains(0xFFFFFFu, s.Area(45, 57, 28, 7));
        Assert.Contains(0xFFFFFFu, s.Area(79, 57, 35, 7));
    }

    [Fact]
    public void CursorFollowsMousePacketsBothWays()
    {
        // Script's mouse position starts at 0, 0, so the packets add up to 100 - 30 = 70 and 80 -
        // 20 = 60.
        Session s = new Script().Login().Line("mouse 100 80").Line("mouse -30 -20").Run();

        Assert.Equal(70, (int)s.Get("RevoluionOS.Core.Desktop.Mouse", "X"));
        Assert.Equal(60, (int)s.Get("RevoluionOS.Core.Desktop.Mouse", "Y"));
        Assert.Equal(0xFFFFFFu, s.Pixel(71, 62));

        // Pushed past the right and bottom edges, the cursor stays on the last column and row.
        s = new Script().Login().MoveTo(1020, 765).Line("mouse -100 -100").Run();
        Assert.Equal(699, (int)s.Get("RevoluionOS.Core.Desktop.Mouse", "X"));
        Assert.Equal(499, (int)s.Get("RevoluionOS.Core.Desktop.Mouse", "Y"));
    }

    [Fact]
    public void ClickOnClockShowsDateWhileHeld()
    {
        Script script = new Script().Login().Press(780, 10);

        Assert.Contains(0xFFFFFFu, script.Run().Area(728, 30, 70, 7));
        // This run replays the press, then sends a packet without the left button, which releases
        // it.
        Assert.DoesNotContain(0xFFFFFFu, script.Line("mouse 0 0").Run().Area(728, 30, 70, 7));
    }

    [Fact]
    public void LogoOpensMenuAndOnlyAClickRightOfOrBelowItClosesIt()
    {
        // The second click, at (50, 100), lands where the menu stands and leaves it open.
        Script script = new Script().Login().Click(10, 10).Click(50, 100);
        Session open = script.Run();

        Assert.True((bool)open.Get(Statusbar, "PopupOpen"));
        Assert.Equal(0xD3D3D3u, open.Pixel(100, 140));
        Assert.False((bool)script.Click(400, 100).Run().Get(Statusbar, "PopupOpen"));
        Assert.False((bool)new Script().Login().Click(10, 10).Click(100, 300).Run().Get(Statusbar, "PopupOpen"));
    }
}
