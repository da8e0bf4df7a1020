/*
 * Drives the Settings, Style, Profile and About windows after a login, then checks the pixels
 * drawn and the kernel's static fields they set. Each helper extends the one before it: open the
 * menu from the logo, pick the settings item, then pick a panel. Further calls append to the same
 * Script, so running it after more clicks replays the whole sequence in a fresh boot.
 */
namespace RevolutionOS.Tests;

public class SettingsTests
{
    const string Desktop = "RevoluionOS.Core.Desktop.";
    const string Settings = Desktop + "Apps.Settings.";
    const string Passwd = "RevoluionOS.Core.Password.Passwd";

    // The Style panel's list and right-hand pane (Style.Contentx, Contenty and Content2x).
    const int Row = 255, FirstRow = 273, Content2x = 350, Contenty = 268;

    static Script SettingsWindow() => new Script().Login().Click(10, 10).Click(130, 30);

    static Script StylePanel() => SettingsWindow().Click(315, 287);

    static Script ProfilePanel() => SettingsWindow().Click(315, 300);

    [Fact]
    public void AboutOpensFromMenuShowsTextAndClosesOnItsBox()
    {
        Script script = new Script().Login().Click(10, 10).Click(130, 50);
        Session open = script.Run();

        Assert.True((bool)open.Get(Desktop + "Apps.About", "AboutOpen"));
        Assert.Contains(0u, open.Area(299, 277, 168, 14));
        Assert.False((bool)script.Click(497, 265).Run().Get(Desktop + "Apps.About", "AboutOpen"));
    }

    [Fact]
    public void EachStyleRowShowsItsSwatches()
    {
        Script script = StylePanel();
        // For each row of the list: a pixel of one of its swatches, and that swatch's colour.
        (int x, int y, uint color)[] swatches =
        {
            (Content2x + 105, Contenty + 23, 13458524), (Content2x + 105, Contenty + 23, 13458524),
            (Content2x + 45, Contenty + 15, 255), (Content2x + 150, Contenty + 15, 255),
            (Content2x + 21, Contenty + 21, 0xFFFFFF), (Content2x + 80, Contenty + 15, 720650),
        };
        // Each pass adds a row click to the same script, so the run for row n replays the clicks
        // on rows 0 to n. Rows are 13 pixels apart, so row 2 is at y 273 + 26 = 299.
        for (int row = 0; row < swatches.Length; row++)
        {
            Session s = script.Click(Row, FirstRow + 13 * row).Run();
            Assert.Equal(swatches[row].color, s.Pixel(swatches[row].x, swatches[row].y));
        }
    }

    [Fact]
    public void SwatchClicksChangeTheDesktopAndCloseBoxesClose()
    {
        // A swatch is picked in rows 0, 2, 3, 4 and 5 in turn, and the last click closes the Style
        // window, as the StyleOpen check shows.
        Script script = StylePanel()
            .Click(Content2x + 100, Contenty + 20)
            .Click(Row, FirstRow + 26).Click(Content2x + 45, Contenty + 20)
            .Click(Row, FirstRow + 39).Click(Content2x + 115, Contenty + 20)
            .Click(Row, FirstRow + 52).Click(Content2x + 60, Contenty + 20)
            .Click(Row, FirstRow + 65).Click(Content2x + 80, Contenty + 20)
            .Click(547, 256);
        Session s = script.Run();

        Assert.False((bool)s.Get(Settings + "Style", "StyleOpen"));
        Assert.Equal(255u, s.Pixel(700, 500));
        Assert.Equal(13458524u, s.Pixel(400, 10));
        Assert.Equal(13458524u, s.Pixel(547, 269));
        Assert.Equal(720650u, s.Pixel(400, 262));

        // The click at (487, 270) closes the Settings window, and the menu stays closed as well.
        s = script.Click(487, 270).Run();
        Assert.False((bool)s.Get(Settings + "Settings", "SettingsOpen"));
        Assert.False((bool)s.Get(Settings + "Settings", "MenuOpen"));
        Assert.Equal(13458524u, s.Pixel(386, 299));
    }

    [Fact]
    public void StyleRowSetsNoToActaAndDefaultPutsTheStartBack()
    {
        // Row 1 with its swatch at Content2x + 100 sets the wallpaper name, the mouse type and
        // Program.Colorform together.
        Script script = StylePanel().Click(Row, FirstRow + 13).Click(Content2x + 100, Contenty + 20);
        Session s = script.Run();

        Assert.Equal(0u, s.Pixel(700, 500));
        Assert.Equal(0xCD5C5Cu, s.Pixel(400, 10));
        Assert.Equal("NoToActa", s.Get(Desktop + "Wallpaper.Wallpaper", "WallpaperName"));
        Assert.Equal("NoToActa", s.Get(Desktop + "Mouse", "MouseType"));
        Assert.Equal(0xCD5C5C, (int)s.Get(Desktop + "Apps.Program", "Colorform"));

        // In the same row, the swatch at Content2x + 10 puts each of them back to Default.
        s = script.Click(Content2x + 10, Contenty + 20).Run();
        Assert.Equal(0xD3D3D3u, s.Pixel(400, 10));
        Assert.Equal("Default", s.Get(Desktop + "Wallpaper.Wallpaper", "WallpaperName"));
        Assert.Equal("Default", s.Get(Desktop + "Mouse", "MouseType"));
        Assert.Equal(0xD3D3D3, (int)s.Get(Desktop + "Apps.Program", "Colorform"));
    }

    [Fact]
    public void UsernameTabSavesTheNameOnlyWithTheRightPassword()
    {
        // Fill leaves the left button held on (510, 345). Type sends each letter as its upper-case
        // key name.
        Script Fill(string password) =>
            ProfilePanel().Click(430, 290).Type("bob").Click(430, 310).Type(password).Press(510, 345);

        // This run adds the release packet after the press. The wrong-password run below keeps the
        // button held.
        Session right = Fill("admin").Line("mouse 0 0").Run();
        Assert.Equal("bob", right.Get("RevoluionOS.Core.User.User", "Username"));

        Session wrong = Fill("adm").Run();
        Assert.True(wrong.ShowsError("ERROR! Current Password is wrong!"));
        Assert.Equal("Admin", wrong.Get("RevoluionOS.Core.User.User", "Username"));
    }

    [Fact]
    public void PasswordTabChangesThePasswordOnlyWhenOldIsRightAndNewOnesMatch()
    {
        // The click at (215, 293) picks the password tab. The three fields then take the old
        // password and the new one twice.
        Script Fill(string old, string first, string second) =>
            ProfilePanel().Click(215, 293)
                .Click(460, 270).Type(old).Click(460, 290).Type(first).Click(460, 310).Type(second)
                .Press(510, 345);

        Session changed = Fill("admin", "abc", "abc").Run();
        // Password holds the encrypted form, so it is compared with Encrypt's result for the same
        // text.
        Assert.Equal(changed.Call(Passwd, "Encrypt", "abc"), changed.Get(Passwd, "Password"));

        Session differ = Fill("admin", "abc", "abd").Run();
        Assert.True(differ.ShowsError("ERROR! The Passwords are not the same!"));
        // A failed change leaves the login password, admin, in place.
        Assert.Equal(differ.Call(Passwd, "Encrypt", "admin"), differ.Get(Passwd, "Password"));

        Session wrong = Fill("adm", "abc", "abc").Run();
        Assert.True(wrong.ShowsError("ERROR! Current Password is wrong!"));
        Assert.Equal(wrong.Call(Passwd, "Encrypt", "admin"), wrong.Get(Passwd, "Password"));
    }
}
