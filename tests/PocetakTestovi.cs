/*
 * Drives the splash and the story by game-time waits and taps, and checks which buttons, panels
 * and subtitle labels are present at each moment.
 */
using UnityEngine;
using Xunit;

/// <summary>Jobs 1 to 3: the splash, the story and skipping it.</summary>
public class PocetakTestovi : Igra
{
    [Fact]
    public void Splash_PlayDugmeSePojavljujePosle15Sekundi()
    {
        // Play appears between 14 and 15 seconds.
        K("wait 14");
        Assert.False(Aktivan("PlayBtn"));
        K("wait 1");
        Assert.True(Aktivan("PlayBtn"));
    }

    [Fact]
    public void Splash_TapGaUbrzava()
    {
        // A tap speeds the splash up, so Play shows within 1.5 seconds and the time scale is back
        // to 1.
        K("wait 1", "tap PlanePocetak", "wait 0.5");
        Assert.True(Aktivan("PlayBtn"));
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void Play_PricaTeceNaJezikuIKuhinjaSeOtvaraPosle40Sekundi()
    {
        K("tap PlanePocetak", "wait 0.5", "tap PlayBtn", "wait 2");
        Assert.StartsWith("playing", K("show za_naratora").Split("; ")[3]);
        Assert.True(Aktivan("goVila"));
        Assert.True(Aktivan("SkipBtn"));
        K("wait 1");
        Assert.Contains("label: Once upon a time", K("gui"));
        // By about 15.5 seconds after Play, the subtitle shows Prevod10's text in the loaded
        // language.
        K("wait 12.5");
        Assert.Contains("label: " + Tekst("Prevod10"), K("gui"));
        Assert.True(N("PozadinaINTRO").GetComponent<Renderer>().material.mainTextureOffset.x > 0.2f);
        Assert.False(Aktivan("goRecepti"));
        K("wait 31");
        Assert.True(Aktivan("goRecepti"));
        Assert.False(Aktivan("SkipBtn"));
    }

    [Fact]
    public void Skip_DugmeOtvaraKuhinju()
    {
        UKuhinju();
        Assert.False(Aktivan("SkipBtn"));
        Assert.Contains("playing", K("show backgroundMusic"));
    }

    [Fact]
    public void Skip_TokomPriceSledeciRedSeNePojavljuje()
    {
        // Skipping at 13 seconds keeps the Prevod10 line from being drawn.
        K("tap PlanePocetak", "wait 0.5", "tap PlayBtn", "wait 13", "tap SkipBtn", "wait 2");
        Assert.DoesNotContain("label: " + Tekst("Prevod10"), K("gui"));
        K("wait 2");
        Assert.True(Aktivan("goRecepti"));
    }

    [Fact]
    public void Skip_TapNaPozadinuINazadOtvarajuKuhinju()
    {
        K("tap PlanePocetak", "wait 0.5", "tap PlayBtn", "wait 3", "tap PlanePocetak");
        Assert.True(Aktivan("goRecepti"));
        // After a relaunch, Escape during the splash also opens the kitchen.
        Pokreni();
        K("wait 1", "key Escape");
        Assert.True(Aktivan("goRecepti"));
    }
}
