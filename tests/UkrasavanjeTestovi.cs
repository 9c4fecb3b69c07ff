/*
 * Each test starts in the kitchen with the tutorial arrows marked as seen, bakes with Ispeci, and
 * then taps layer buttons, part buttons, the plate and the shelf tools. Results are read from
 * Kuhinja.Torta, from the pfTorta clone whose materials and children carry the parts, and from
 * pfV200 clones, the decorations placed on the cake. Their count, position and scale show what
 * placing, moving, zooming, undo and random did.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Jobs 8 to 12 and 25: layers, parts, placing, shelf tools, finishing, closing the panel.</summary>
public class UkrasavanjeTestovi : Igra
{
    public UkrasavanjeTestovi()
    {
        BezStrelica();
        UKuhinju();
    }

    /// <summary>
    /// Only direct children of the cake named pfV200(Clone) count.
    /// </summary>
    static GameObject[] UkrasiNaTorti()
    {
        Transform t = Kuhinja.Torta.transform;
        return Enumerable.Range(0, t.childCount).Select(i => t.GetChild(i).gameObject).Where(g => g.name == "pfV200(Clone)").ToArray();
    }

    [Fact]
    public void MeniSlojeva_OtvaraDeloveTogSlojaIPolice()
    {
        Ispeci(1);
        K("tap Sloj2");
        Assert.True(Aktivan("Torta1C/Delovi2"));
        Assert.False(Aktivan("Torta1C/Delovi1"));
        Assert.False(Aktivan("Torta2C"));
        Assert.Equal("Torta1/Menu/menu-1-1", Tekstura("Menu2"));
        Assert.True(Aktivan("PolicaLeva"));
        Assert.True(Aktivan("PolicaDesna"));
    }

    [Fact]
    public void Delovi_BojeNeboDvoracZamakIDrvece()
    {
        Ispeci(1);
        K("tap Sloj1");
        // Opening a layer shows a price clone reading 10, which is gone 1.5 seconds after a part
        // is picked.
        Assert.Equal("10", Tekst("pfCena(Clone)"));
        K("tap Torta1C/Delovi1/Deo2");
        Assert.Equal("Torta1/boje-2", Kuhinja.Torta.GetComponent<Renderer>().material.mainTexture.name);
        Assert.False(Aktivan("Menu2"));
        K("tap Sloj2", "tap Torta1C/Delovi2/Deo1");
        Assert.Equal("Torta1/nebo-1", Tekstura("pfTorta(Clone)/Nebo"));
        K("tap Sloj2", "tap Torta1C/Delovi2/Deo5");
        Assert.False(Aktivan("pfTorta(Clone)/Nebo"));
        K("tap Sloj3", "tap Torta1C/Delovi3/Deo1");
        Assert.Equal("Torta1/dvorac-1", Tekstura("pfTorta(Clone)", 2));
        K("tap Sloj4", "tap Torta1C/Delovi4/Deo2");
        Assert.Equal("Torta1/zamak-2", Tekstura("pfTorta(Clone)/Zamak1"));
        Assert.True(Aktivan("pfTorta(Clone)/Zamak1"));
        K("tap Sloj5", "tap Torta1C/Delovi5/Deo3");
        // Trees are not put on at once: the pick is held in TouchTorta.TouchDelovi and shown on
        // the shelf until a plate tap places it.
        Assert.Equal("Torta1/drvece-3", TouchTorta.TouchDelovi);
        Assert.Equal("Torta1/drvece-3", Tekstura("SlikaNaPolici"));
        K("wait 1.5");
        Assert.Null(N("pfCena(Clone)"));
    }

    [Fact]
    public void Delovi_OciIUstaNaTorti2()
    {
        N("Jezici").SendMessage("KupioKartu", "karta|1");
        Ispeci(2);
        K("tap Sloj4", "tap Torta2C/Delovi4/Deo2", "tap Sloj4", "tap Torta2C/Delovi4/Deo6");
        Assert.Equal("Torta2/oci-2", Tekstura("pfTorta(Clone)", 1));
        Assert.Equal("Torta2/usta-2", Tekstura("pfTorta(Clone)", 4));
        K("tap Sloj4", "tap Torta2C/Delovi4/Deo9");
        // Deo9 clears the mouth slot to the empty2 texture.
        Assert.Equal("empty2", Tekstura("pfTorta(Clone)", 4));
    }

    [Fact]
    public void Postavljanje_TapNaPlocuStavljaIzabraniUkras()
    {
        Ispeci(1);
        // Tapping a recipe again while decorating neither reports a click on the cake nor reopens
        // the picking panel.
        Assert.DoesNotContain("Kliknuto na tortu", K("tap Recept1"));
        Assert.False(Aktivan("goPrazno"));
        // A plate tap with no tree chosen places nothing.
        K("tap Ploca");
        Assert.Empty(UkrasiNaTorti());
        Ukrasi(1);
        GameObject ukras = UkrasiNaTorti().Single();
        Assert.Equal("Torta1/drvece-3", ukras.GetComponent<Renderer>().materials[1].mainTexture.name);
        // The tree lands at the plate's x and at z 15.8.
        Assert.Equal(N("Ploca").transform.position.x, ukras.transform.position.x, 2);
        Assert.Equal(15.8f, ukras.transform.position.z, 2);
    }

    [Fact]
    public void Polica_PomeranjeZumPonistavanjeXIRandom()
    {
        Ispeci(1);
        Ukrasi(1);
        GameObject ukras = UkrasiNaTorti().Single();
        Vector3 bilo = ukras.transform.position;
        // After L3 and picking the decoration, a drag of 3 and 2 moves it by the same amounts.
        K("tap PolicaLeva/L3", "tap pfTorta(Clone)/pfV200(Clone)", "drag pfTorta(Clone)/pfV200(Clone) 3 2");
        Assert.Equal(bilo.x + 3, ukras.transform.position.x, 1);
        Assert.Equal(bilo.y + 2, ukras.transform.position.y, 1);
        float velicina = ukras.transform.lossyScale.x;
        // D1 enlarges the selected decoration, and two D2 taps bring it below its starting size.
        K("tap PolicaDesna/D1");
        Assert.True(ukras.transform.lossyScale.x > velicina);
        K("tap PolicaDesna/D2", "tap PolicaDesna/D2");
        Assert.True(ukras.transform.lossyScale.x < velicina);
        K("tap PolicaLeva/L2");
        Assert.Equal(15f, N("Ploca").transform.position.z);
        // Two more plate taps make three decorations, and L4 removes one.
        K("tap Ploca", "tap Ploca");
        Assert.Equal(3, UkrasiNaTorti().Length);
        K("tap PolicaLeva/L4");
        Assert.Equal(2, UkrasiNaTorti().Length);
        // D3 plays the random sound, leaves rndCount at 0 and prints Torta1/ five times.
        string ispis = K("tap PolicaDesna/D3", "wait 0.5");
        Assert.Contains("playing", K("show za_random"));
        Assert.Equal(0, PolicaMenu.rndCount);
        Assert.Equal(5, ispis.Split('\n').Count(l => l == "Torta1/"));
    }

    [Fact]
    public void Kraj_VilaPaZadnjiMeniITortaSeBroji()
    {
        Ispeci(1);
        Ukrasi(1);
        // Finishing shows the small fairy, then after 8 seconds the final menu and a window with a
        // Texture2D, and counts one made cake.
        K("tap PolicaDesna/D4", "wait 0.5");
        Assert.True(Aktivan("goMalaVila"));
        Assert.False(Aktivan("goRecepti"));
        K("wait 7.5");
        Assert.True(Aktivan("goMenuZadnji"));
        Assert.True(Aktivan("goProzor"));
        Assert.IsType<Texture2D>(N("goProzor").GetComponent<Renderer>().material.mainTexture);
        Assert.Equal(1, PlayerPrefs.GetInt("nrec0"));
    }

    [Fact]
    public void Menu2Menu_ZatvaraPanelDelova()
    {
        Ispeci(1);
        K("tap Sloj1");
        Assert.True(Aktivan("Menu2"));
        // Closing the parts panel opens neither the video prompt nor the picking panel.
        K("tap Menu2Zatvori");
        Assert.False(Aktivan("Menu2"));
        Assert.False(Aktivan("pitalicaVideo"));
        Assert.False(Aktivan("goPrazno"));
    }
}
