/*
 * Tests for the final menu, each starting from a fresh instance whose constructor calls
 * DoZadnjegMenija, then checking K's output or which objects are active.
 */
using System.IO;
using System.Linq;
using Xunit;

/// <summary>Job 13: the final menu's pictures, Facebook, more games, start again and the auto restart.</summary>
public class ZadnjiMeniTestovi : Igra
{
    public ZadnjiMeniTestovi() { DoZadnjegMenija(); }

    string Slika(string ime)
    {
        // Single throws unless exactly one file with this name exists under podaci, so a missing
        // or repeated save fails the test.
        string putanja = Directory.GetFiles(podaci, ime, SearchOption.AllDirectories).Single();
        // Only the file's first eight bytes are compared with a fixed header.
        Assert.Equal(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 }, File.ReadAllBytes(putanja).Take(8));
        return putanja;
    }

    [Fact]
    public void Dugmici_SlikeFacebookViseIgaraIPonovo()
    {
        string ispis = K("tap Dugme1", "wait 0.5", "tap Dugme2", "wait 0.5", "tap Dugme3", "wait 0.5");
        Assert.Contains("Android: SaveToSD(" + Slika("Photo1.png") + ")", ispis);
        Assert.Contains("Android: wallpaper(" + Slika("Wallpaper.png") + ")", ispis);
        Assert.Contains("Android: Share(" + Slika("CPhoto1.png") + ")", ispis);
        string fb = K("tap Dugme4", "wait 0.5");
        Assert.Matches(@"Facebook: POST me/photos \(\d{3,} bytes\)", fb);
        Assert.Contains("FB slika: {\"id\"", fb);
        Assert.Contains("URL: https://play.google.com/store/apps/developer?id=Example+Studio", K("tap Dugme5"));
        Assert.True(Aktivan("goMenuZadnji"));
        K("tap StartAgainPrazno", "wait 0.5");
        Assert.True(Aktivan("goRecepti"));
        Assert.False(Aktivan("goMenuZadnji"));
    }

    [Fact]
    public void Cuvanje_SvakaSlikaDobijaSledeciBroj()
    {
        // Two taps on Dugme1 must give Photo1 and Photo2, while Dugme3's file is numbered
        // separately from CPhoto1.
        K("tap Dugme1", "wait 0.5", "tap Dugme1", "wait 0.5", "tap Dugme3", "wait 0.5");
        Slika("Photo1.png");
        Slika("Photo2.png");
        Slika("CPhoto1.png");
    }

    [Fact]
    public void Vila_Posle20SekundiIgraPocinjeIspocetka()
    {
        // After 12 seconds the menu is still open; by 23 seconds it has switched.
        K("wait 12");
        Assert.True(Aktivan("goMenuZadnji"));
        K("wait 11");
        Assert.True(Aktivan("goRecepti"));
        Assert.False(Aktivan("goMenuZadnji"));
        Assert.Equal("Kuhinja", Tekstura("Background"));
    }

    [Fact]
    public void Vila_TapNaMeniPonovoBroji20Sekundi()
    {
        // The tap at 15 seconds restarts the count, so the menu is still open 10 seconds later and
        // closed 23 seconds after the tap.
        K("wait 15", "tap Dugme1", "wait 10");
        Assert.True(Aktivan("goMenuZadnji"));
        K("wait 13");
        Assert.True(Aktivan("goRecepti"));
        Assert.False(Aktivan("goMenuZadnji"));
    }
}
