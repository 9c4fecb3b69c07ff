using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[CollectionDefinition("Igra", DisableParallelization = true)]
public class IgraKolekcija { }

/// <summary>
/// Each test starts the game through the host with its own data folder, and ends with no exception
/// thrown by the game's scripts.
/// </summary>
[Collection("Igra")]
public abstract class Igra : IDisposable
{
    protected static readonly string[] Sastojci = { "Cinija", "Maslac", "Secer", "Jaje", "Brasno", "Mleko", "Mikser" };
    protected readonly string podaci = Path.Combine(Path.GetTempPath(), "igra-testovi", Guid.NewGuid().ToString("N"));
    protected Domacin d;

    protected Igra() { Pokreni(); }

    protected void Pokreni() { d = new Domacin(podaci); }

    protected string K(params string[] komande) { return string.Join("\n", komande.Select(k => d.Komanda(k))); }

    protected static GameObject N(string ime) { return Domacin.Nadji(ime); }

    protected static bool Aktivan(string ime) { return N(ime).activeInHierarchy; }

    protected static string Tekstura(string ime, int i = 0)
    {
        Texture t = N(ime).GetComponent<Renderer>().materials[i].mainTexture;
        return t == null ? null : t.name;
    }

    protected static string Tekst(string ime) { return N(ime).GetComponent<TextMesh>().text; }

    /// <summary>Fast-forwards the splash, presses Play and skips the story.</summary>
    protected void UKuhinju()
    {
        K("tap PlanePocetak", "wait 0.5", "tap PlayBtn", "wait 3", "tap SkipBtn", "wait 4");
        Assert.True(Aktivan("goRecepti"));
    }

    /// <summary>A later launch: the tutorial arrows have been seen.</summary>
    protected void BezStrelica() { PlayerPrefs.SetInt("strelicaPokrenuta", 0); }

    /// <summary>Picks the cake, taps each ingredient onto the plate and into the bowl, and opens the oven.</summary>
    protected void Ispeci(int torta)
    {
        K("tap Recept" + torta);
        foreach (string s in Sastojci) K("tap " + s);
        foreach (string s in Sastojci.Skip(1)) K("wait 3", "tap " + s);
        K("wait 3", "tap Cinija", "wait 3", "tap SporetCollider");
    }

    /// <summary>One colour, and a tree placed on the plate.</summary>
    protected void Ukrasi(int torta)
    {
        string c = "tap Torta" + torta + "C/";
        K("tap Sloj1", c + "Delovi1/Deo2", "tap Sloj5", c + "Delovi5/Deo3", "tap Ploca");
    }

    protected void DoZadnjegMenija()
    {
        BezStrelica();
        UKuhinju();
        Ispeci(1);
        Ukrasi(1);
        K("tap PolicaDesna/D4", "wait 8");
        Assert.True(Aktivan("goMenuZadnji"));
    }

    public virtual void Dispose()
    {
        Assert.Empty(Motor.Greske);
        try { Directory.Delete(podaci, true); } catch (IOException) { }
    }
}
