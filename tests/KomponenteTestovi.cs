/*
 * Builds a small scene named Proba through a Domacin callback that first adds a camera and then
 * each test's own component, wired to that camera and to box buttons. Tests tap the boxes by name
 * and then check the volume, texture names, PlayerPrefs, the current scene or printed URL lines.
 * The last test needs no scene.
 */
using System;
using UnityEngine;
using Xunit;

/// <summary>Jobs 22 to 24 and 26: components that this scene does not hold, on a few objects of their own.</summary>
public class KomponenteTestovi : Igra
{
    /// <summary>
    /// Filled by the scene callback before gradi runs, so each test's lambda can hand the camera to
    /// its component.
    /// </summary>
    static Camera kamera;

    /// <summary>
    /// Each box gets a Renderer, whose texture the tests read, and a BoxCollider; x keeps the boxes
    /// apart, for example 2 units apart from -5 to 5 in the recipe test.
    /// </summary>
    static GameObject Dugme(string ime, float x)
    {
        GameObject go = new GameObject(ime);
        go.transform.position = new Vector3(x, 0, 5);
        go.transform.localScale = new Vector3(1, 1, 0.1f);
        go.AddComponent<Renderer>();
        go.AddComponent<BoxCollider>();
        return go;
    }

    void Scena(Action gradi)
    {
        d = new Domacin(podaci, null, "Proba", () =>
        {
            GameObject k = new GameObject("kamera");
            kamera = k.AddComponent<Camera>();
            gradi();
        });
    }

    [Fact]
    public void Sound_UkljucujeIskljucujeZvukIOtvaraLink()
    {
        Scena(() =>
        {
            Sound s = new GameObject("Sound").AddComponent<Sound>();
            s.kamera = kamera;
            s.Dugmici = new[] { Dugme("Zvuk", -2), Dugme("Vise", 2) };
            s.dugmemuzika = s.gameObject.AddComponent<AudioSource>();
            s.soundOntex = (Texture2D)Resources.Load("soundOn");
            s.soundOfftex = (Texture2D)Resources.Load("soundOff");
        });
        K("tap Zvuk");
        Assert.Equal(0f, AudioListener.volume);
        Assert.Equal("soundOff", Tekstura("Zvuk"));
        K("tap Zvuk");
        Assert.Equal(1f, AudioListener.volume);
        Assert.Equal("soundOn", Tekstura("Zvuk"));
        Assert.Contains("URL: http://unity3d.com/", K("tap Vise"));
    }

    [Fact]
    public void Recepti_PrvoDugmeUcitavaKuhinjuDrugoTraziNepostojecuScenu()
    {
        Scena(() =>
        {
            Recepti r = new GameObject("Recepti").AddComponent<Recepti>();
            r.kamera = kamera;
            r.Dugmici = new[] { Dugme("R1", -5), Dugme("R2", -3), Dugme("R3", -1), Dugme("R4", 1), Dugme("R5", 3), Dugme("R6", 5) };
        });
        // R2 asks for a scene named LoadLevel, which the host has not registered, so only the
        // error line appears and the scene stays Proba, while Proba! still records the button
        // number as text.
        Assert.Contains("Scene 'LoadLevel' couldn't be loaded", K("tap R2"));
        Assert.Equal("2", PlayerPrefs.GetString("Proba!"));
        Assert.Equal("Proba", Motor.Scena);
        K("tap R1");
        Assert.Equal("1", PlayerPrefs.GetString("Proba!"));
        Assert.Equal("Kuhinja", Motor.Scena);
        Assert.Null(N("R1"));
        Assert.True(Aktivan("PlanePocetak"));
    }

    [Fact]
    public void DugmeLink_DugmeOtvaraLink()
    {
        Scena(() =>
        {
            DugmeLink b = new GameObject("DugmeLink").AddComponent<DugmeLink>();
            b.kamera = kamera;
            b.Dugme = Dugme("Dugme", 0);
        });
        Assert.Contains("URL: http://unity3d.com/", K("tap Dugme"));
    }

    [Fact]
    public void Jezici_MrezaIDatumReklama()
    {
        // The expected value uses the same reachability check, so the test passes whether or not
        // the machine is online.
        Assert.Equal(Application.internetReachability != NetworkReachability.NotReachable, Jezici.IsOnline());
        Assert.True(Jezici.StatusReklama());
    }
}
