namespace RevolutionOS.Tests;

public class BootAndLoginTests
{
    const string Kernel = "RevoluionOS.Kernel";

    [Fact]
    public void BootScreenShowsLogoBarAndText()
    {
        // The line takes the boot's first frame; the machine then shows the second, at 50%.
        Session s = new Session("wait\n");

        Assert.Equal(255u, s.Pixel(450, 300));
        Assert.Equal(0xFFFFFFu, s.Pixel(300, 395));
        Assert.Equal(0u, s.Pixel(500, 395));
        Assert.Contains(0xFFFFFFu, s.Area(351, 410, 98, 8));
        Assert.Contains(0xFFFFFFu, s.Area(341, 593, 7, 7));
    }

    [Fact]
    public void RightPasswordReachesDesktop()
    {
        Session s = new Script().Login().Run();

        Assert.False((bool)s.Get(Kernel, "loop"));
        Assert.Equal(0xD3D3D3u, s.Pixel(400, 10));
    }

    [Fact]
    public void WrongPasswordStaysOnLoginScreenWithMessageAndClearsField()
    {
        Session s = new Script().Type("adm").Keys("Enter").Line("wait").Run();

        Assert.True((bool)s.Get(Kernel, "loop"));
        Assert.True(s.ShowsError("Wrong password!"));
        Assert.Equal("", s.Get("RevoluionOS.Core.Keyboard.Keyboard", "Password"));
        // A wrong password as long as the right one, differing in its first letter.
        Assert.True((bool)new Script().Type("bdmin").Keys("Enter").Line("wait").Run().Get(Kernel, "loop"));
    }
}
