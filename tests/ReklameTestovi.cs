/*
 * Counts the lines the game prints for Android and ad calls after pause and resume commands, ad
 * callbacks sent with SendMessage, and repeated Preskoci calls.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Jobs 20 and 27: ads through the activity, the rating prompt and analytics events.</summary>
public class ReklameTestovi : Igra
{
    /// <summary>
    /// Counts whole lines equal to linija, so a longer line holding the same text is not counted.
    /// </summary>
    static int Broj(string ispis, string linija) { return ispis.Split('\n').Count(l => l == linija); }

    [Fact]
    public void Reklame_BanerIInterstitialStizuDoMreze()
    {
        K("tap PlanePocetak", "wait 0.5", "tap PlayBtn", "wait 3");
        string ispis = K("tap SkipBtn", "wait 4");
        Assert.Contains("Android: ShowBanner()", ispis);
        Assert.Contains("Android: showInterstitial(Torta)", K("tap Recept1"));
    }

    [Fact]
    public void Reklame_SvakiDrugiPovratakAkoNijeSveOtkljucano()
    {
        // A resume ad comes on every second pause and resume, a resume with no pause adds nothing,
        // and unlock_all stops them.
        Assert.Equal(0, Broj(K("pause", "resume"), "Android: showInterstitial(OnResume)"));
        Assert.Equal(1, Broj(K("pause", "resume"), "Android: showInterstitial(OnResume)"));
        Assert.Equal(0, Broj(K("resume"), "Android: showInterstitial(OnResume)"));
        Assert.Equal(1, Broj(K("pause", "resume"), "Android: showInterstitial(OnResume)"));
        PlayerPrefs.SetString("unlock_all", "da");
        Assert.Equal(0, Broj(K("resume", "resume", "resume"), "Android: showInterstitial(OnResume)"));
    }

    [Fact]
    public void Reklame_VideoZaustavljaIVracaVreme()
    {
        N("AD_tools").SendMessage("OnVideoStarted");
        Assert.Equal(0f, Time.timeScale);
        N("AD_tools").SendMessage("OnVideoFinished", true);
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void Ocena_TrazeSeNaOdredjenimPokretanjimaIDogadjajiStizu()
    {
        K("wait 1");
        // od marks where the output stood, so only lines printed during the loop are counted.
        int od = d.Ispis.Count;
        for (int i = 1; i <= 100; i++)
        {
            N("kamera").SendMessage("Preskoci");
            K("wait 0.05");
        }
        string ispis = string.Join("\n", d.Ispis.Skip(od));
        // Each Preskoci counts as a launch, taking paljenje from 1 to 101; the rating prompt comes
        // on 5 of them and event 2 on all of them.
        Assert.Equal(5, Broj(ispis, "Android: OceniIgricu()"));
        Assert.Equal(100, Broj(ispis, "Android: Dogadjaj(2, )"));
        Assert.Equal(101, PlayerPrefs.GetInt("paljenje"));
    }
}
