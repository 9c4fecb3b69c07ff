/*
 * Reaches the kitchen through the real start-up path and checks what each action leaves behind:
 * active objects, static fields on Kuhinja and Rerna, texture names, printed Android calls and
 * PlayerPrefs counters. Counters written before the kitchen opens, such as strelicaPokrenuta
 * through BezStrelica or irec0 and nrec0, decide whether the tutorial arrows run and which cakes
 * are unlocked. Pokreni starts a new host on the same data folder, which is how a later launch
 * with saved progress is checked.
 */
using UnityEngine;
using Xunit;

/// <summary>Jobs 4 to 7, 14 to 16 and 21: picking, baking, the tutorial, time-out, unlocking, music.</summary>
public class KuhinjaTestovi : Igra
{
    [Fact]
    public void IzborOtkljucaneTorte_PokreceTajmerIStaniceIBrojiIzbor()
    {
        UKuhinju();
        K("tap Recept1", "wait 1");
        Assert.True(Aktivan("goPrazno"));
        Assert.True(Aktivan("DugmeRecepti"));
        Assert.True(Aktivan("goTajmer"));
        Assert.Equal("ZoomOut", N("kamera").GetComponent<Animation>().Klip);
        Assert.True(Kuhinja.timStart);
        Assert.True(N("TajmerTajmer").GetComponent<Renderer>().material.mainTextureOffset.x < 0.5f);
        // One pick of the first cake takes its pick counter from nothing to 1.
        Assert.Equal(1, PlayerPrefs.GetInt("irec0"));
    }

    [Fact]
    public void ZakljucanaTorta_BezVideaPokazujeUsloveIOk()
    {
        UKuhinju();
        K("tap Recept2");
        // With nothing made yet, the lock shows x7, the same 7 of the first cake that
        // PravilaTestovi needs to unlock the second.
        Assert.Equal("x7", Tekst("KatanacText1"));
        Assert.Equal("No video!", Tekst("pitalicaVideo/Watch"));
        Assert.False(Aktivan("pitalicaVideo/Yes"));
        Assert.Equal("Ok", Tekst("pitalicaVideo/No/No"));
        K("tap pitalicaVideo/No", "wait 1");
        Assert.False(Aktivan("pitalicaVideo"));
        Assert.False(Aktivan("KatanacText1"));
        Assert.Equal(0, Kuhinja.PromeniTortu);
    }

    [Fact]
    public void ZakljucanaTorta_OdgledanVideoPokreceJednom()
    {
        UKuhinju();
        AD_tools reklame = N("AD_tools").GetComponent<AD_tools>();
        // These two calls play the ad network's callbacks by hand, so a rewarded video counts as
        // available.
        reklame.OnAdAvailabilityChange(true, "videoRevard");
        reklame.UpdateCurrencyText(true, "", 1);
        K("tap Recept2");
        Assert.StartsWith("Watch video", Tekst("pitalicaVideo/Watch"));
        Assert.Contains("Android: PrikaziRewardVideo()", K("tap pitalicaVideo/Yes"));
        Assert.Equal(2, Kuhinja.PromeniTortu);
        Assert.True(Aktivan("goTajmer"));
        // Starting a cake through the video leaves its pick counter at 0, unlike the plain tap in
        // the first test.
        Assert.Equal(0, PlayerPrefs.GetInt("irec1"));
    }

    [Fact]
    public void Pecenje_SedamSastojakaRernaPaUkrasavanje()
    {
        BezStrelica();
        UKuhinju();
        Ispeci(1);
        K("wait 3");
        Assert.Equal(5, Rerna.Stanje);
        Assert.False(Aktivan("goPrazno"));
        Assert.True(Aktivan("Menu"));
        Assert.True(Aktivan("Ploca"));
        Assert.True(Kuhinja.Torta.activeSelf);
        // Before any colour is chosen, the cake wears colour texture 0.
        Assert.Equal("Torta1/boje-0", Kuhinja.Torta.GetComponent<Renderer>().material.mainTexture.name);
        Assert.Equal("praznaKuhinja", Tekstura("Background"));
    }

    [Fact]
    public void Strelice_PrvoPokretanjeVodiRedom()
    {
        UKuhinju();
        Assert.Equal(0, Kuhinja.brPokretenja);
        Ispeci(1);
        Assert.True(Aktivan("StrelicaPrazno"));
        Assert.Equal("1_za_ukrasavanje_boje", N("StrelicaPrazno").GetComponent<Animation>().Klip);
        // On a first launch the arrows let only layer 1 and then layer 2 open, and
        // strelicaPokrenuta is written only after the second step.
        K("tap Sloj3");
        Assert.False(Aktivan("Menu2"));
        K("tap Sloj1", "tap Torta1C/Delovi1/Deo1");
        Assert.Equal("2_za_ukrasavanje1", N("StrelicaPrazno").GetComponent<Animation>().Klip);
        Assert.False(PlayerPrefs.HasKey("strelicaPokrenuta"));
        K("tap Sloj2", "tap Torta1C/Delovi2/Deo1");
        Assert.True(PlayerPrefs.HasKey("strelicaPokrenuta"));
    }

    [Fact]
    public void Strelice_KasnijePokretanjeIhPreskace()
    {
        BezStrelica();
        UKuhinju();
        Assert.Equal(1, Kuhinja.brPokretenja);
        Ispeci(1);
        Assert.False(Aktivan("StrelicaPrazno"));
        K("tap Sloj3");
        Assert.True(Aktivan("Torta1C/Delovi3"));
    }

    [Fact]
    public void IstekloVreme_VesticaPaPonovo()
    {
        UKuhinju();
        K("tap Recept1", "wait 69.5");
        Assert.Contains("stopped", K("show za_alarm"));
        K("wait 1");
        Assert.Contains("playing volume 0.53", K("show za_alarm"));
        // The interstitial line can come in either of the two waits, so both outputs are joined
        // before the check.
        string ispis = K("wait 30");
        Assert.True(Aktivan("Vestica"));
        Assert.Equal("istekloVreme", Tekstura("Background"));
        Assert.False(Aktivan("goPrazno"));
        ispis += K("wait 5");
        Assert.Contains("Android: showInterstitial(Ulaz)", ispis);
        K("tap StartAgainVestica", "wait 0.5");
        Assert.False(Aktivan("StartAgainVestica"));
        Assert.Equal("Kuhinja", Tekstura("Background"));
        Assert.Equal(0, Kuhinja.TrenutnaA);
    }

    [Fact]
    public void Otkljucavanje_SedmaNapravljenaOtkljucavaDruguIPosleRestarta()
    {
        // Six picks and six makes of the first cake, so finishing one more brings nrec0 to 7 and
        // unlocks the second cake, which stays unlocked after the relaunch.
        PlayerPrefs.SetInt("irec0", 6);
        PlayerPrefs.SetInt("nrec0", 6);
        DoZadnjegMenija();
        Assert.Equal(7, PlayerPrefs.GetInt("nrec0"));
        Pokreni();
        UKuhinju();
        Assert.False(Aktivan("Katanac2"));
        Assert.True(Aktivan("Katanac3"));
        K("tap Recept2");
        Assert.Equal(2, Kuhinja.PromeniTortu);
    }

    [Fact]
    public void Kupovina_OtkljucavaSledecuISkidaKatanac()
    {
        UKuhinju();
        Assert.True(Aktivan("Katanac2"));
        // The purchase message for index 1 removes the lock and raises nrec0 to 7, the same count
        // a normal unlock needs.
        N("Jezici").SendMessage("KupioKartu", "karta|1");
        Assert.False(Aktivan("Katanac2"));
        Assert.Equal(1, PlayerPrefs.GetInt("orec1"));
        Assert.Equal(7, PlayerPrefs.GetInt("nrec0"));
        K("tap Recept2");
        Assert.Equal(2, Kuhinja.PromeniTortu);
    }

    [Fact]
    public void Muzika_KuhinjaPaKrajTorte()
    {
        BezStrelica();
        UKuhinju();
        Assert.Contains("playing Muzika6", K("show backgroundMusic"));
        Ispeci(1);
        K("tap Sloj1", "tap PolicaDesna/D4");
        Assert.Contains("playing Muzika0", K("show backgroundMusic"));
    }
}
