/*
 * Each test starts in the kitchen, since the constructor runs UKuhinju, and opens the menu with
 * "gui 0", which presses OnGUI button 0. The menu stops time, and its MenuPloca buttons are then
 * tapped like scene objects. Pokreni relaunches on the same data folder to show that a choice was
 * saved.
 */
using UnityEngine;
using Xunit;

/// <summary>Jobs 17 to 19: the menu button, the languages and the back key in the kitchen.</summary>
public class MeniTestovi : Igra
{
    public MeniTestovi() { UKuhinju(); }

    [Fact]
    public void Meni_ZvukUkljuciIskljuci()
    {
        K("gui 0");
        Assert.True(Aktivan("goMenuPloca"));
        Assert.Equal(0f, Time.timeScale);
        K("tap MenuPloca1");
        Assert.Equal(0f, AudioListener.volume);
        Assert.Equal("Dugmici/soundOff", Tekstura("MenuPloca1"));
        Assert.False(Aktivan("goMenuPloca"));
        K("gui 0", "tap MenuPloca1");
        // Unmuting restores a volume of 0.9, not 1.
        Assert.Equal(0.9f, AudioListener.volume);
        Assert.Equal("Dugmici/soundOn", Tekstura("MenuPloca1"));
    }

    [Fact]
    public void Meni_PauzaINastavak()
    {
        K("gui 0", "tap MenuPloca4");
        Assert.Equal("Dugmici/pausePlay", Tekstura("MenuPloca4"));
        // Pausing stops time only after a short delay and then draws an OnGUI button 1 to resume,
        // which goes away once it is pressed.
        K("wait 0.2");
        Assert.Equal(0f, Time.timeScale);
        Assert.Contains("button 1: Dugmici/menuPlay", K("gui"));
        K("gui 1");
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal("Dugmici/pauseStop", Tekstura("MenuPloca4"));
        Assert.Contains("Nema dugmeta 1", K("gui 1"));
        K("gui 0", "tap MenuPloca4", "wait 0.2", "gui 0", "tap MenuPloca4");
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal(0.9f, AudioListener.volume);
    }

    [Fact]
    public void Meni_IspocetkaPonovoUcitajIPrivatnost()
    {
        K("tap Recept1", "gui 0", "tap MenuPloca2", "wait 0.5");
        // Starting again ends the baking round: the picking panel closes, TrenutnaA returns to 0
        // and time runs again.
        Assert.False(Aktivan("goPrazno"));
        Assert.Equal(0, Kuhinja.TrenutnaA);
        Assert.Equal(1f, Time.timeScale);
        Assert.Contains("URL: https://privacy.example/privacy-policy/", K("gui 0", "tap MenuPloca7"));
        GameObject stari = N("goRecepti");
        // After MenuPloca5 reloads the scene, the old goRecepti is gone and the new scene starts
        // at the splash.
        K("tap MenuPloca5");
        Assert.True(stari == null);
        Assert.False(Aktivan("goRecepti"));
        Assert.True(Aktivan("PlanePocetak"));
    }

    [Fact]
    public void Jezici_ZastavaMenjaTekstoveIPamtiSe()
    {
        K("gui 0", "tap MenuPloca6");
        Assert.True(Aktivan("MenuZastave"));
        K("tap Zastava2", "wait 0.5");
        Assert.False(Aktivan("MenuZastave"));
        Assert.Equal("Sautez", Tekst("SkipTekst"));
        Assert.Equal("Partager", Tekst("Prevod7"));
        K("gui 0", "tap MenuPloca6", "tap Zatvori");
        Assert.False(Aktivan("MenuZastave"));
        Assert.False(Aktivan("pitalicaVideo"));
        Assert.False(Aktivan("goPrazno"));
        Pokreni();
        K("wait 0.5");
        Assert.Equal("Sautez", Tekst("SkipTekst"));
    }

    [Fact]
    public void Jezici_Jezik19MenjaSlike()
    {
        // Zastava20 selects language 19, whose skip text is empty and whose buttons switch to th_
        // images.
        K("gui 0", "tap MenuPloca6", "tap Zastava20", "wait 0.5");
        Assert.Equal("", Tekst("SkipTekst"));
        Assert.Equal("Dugmici/th_save-image", Tekstura("Dugme1"));
        Assert.Equal("Dugmici/th_start-again", Tekstura("MenuPloca2"));
    }

    [Fact]
    public void Nazad_PitaZaIzlazNeZatvaraDaIzlazi()
    {
        // Escape opens an exit prompt; No closes it, and Yes ends the game by setting
        // Motor.Zavrseno.
        K("key Escape");
        Assert.True(Aktivan("MenuExit"));
        K("tap MenuExit/NoExit");
        Assert.False(Aktivan("MenuExit"));
        Assert.False(Motor.Zavrseno);
        K("key Escape", "tap MenuExit/YesExit");
        Assert.True(Motor.Zavrseno);
    }
}
