// The host: in place of the Unity player on a device, it starts the game (a new process: the game's
// statics as at load), registers and loads scene "Kuhinja", runs the frames and turns a player's
// typed commands into taps, keys and waits. Tests drive the same class.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Builds the host around a fresh Motor run, then turns each command into Motor frames and Input
/// calls, collecting every printed line in Ispis.
/// </summary>
public class Domacin
{
    /// <summary>
    /// Every line sent to Motor.Ispis and every host message, in order; Komanda returns only the
    /// part added since it started.
    /// </summary>
    public readonly List<string> Ispis = new List<string>();
    readonly Action<string> eho;

    /// <summary>The game's statics as the process loaded them: each start of the host begins from them.</summary>
    static readonly Dictionary<FieldInfo, object> pocetneStatike = new[] { typeof(Kuhinja).Assembly, typeof(Facebook.Unity.FB).Assembly }
        .SelectMany(a => a.GetTypes()).Where(t => !t.ContainsGenericParameters)
        .SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
        .Where(f => !f.IsLiteral && !f.IsInitOnly).ToDictionary(f => f, f => f.GetValue(null));

    /// <summary>
    /// Order: the engine is started, its output routed to Pisi, the game's statics rewound, then
    /// the scenes registered and one loaded, so all output from loading onward lands in Ispis.
    /// </summary>
    public Domacin(string podaci, Action<string> eho = null, string scena = "Kuhinja", Action gradi = null)
    {
        this.eho = eho;
        Motor.Pokreni(podaci);
        Motor.Ispis = Pisi;
        // Nulls, strings and value types go back as loaded; any other object is replaced by a new
        // default instance of its runtime type, so a list that held items at load comes back
        // empty.
        foreach (KeyValuePair<FieldInfo, object> p in pocetneStatike)
            p.Key.SetValue(null, p.Value == null || p.Value is string || p.Value.GetType().IsValueType ? p.Value : Activator.CreateInstance(p.Value.GetType()));
        // Kuhinja is registered even when gradi builds another scene.
        Motor.RegistrujScenu("Kuhinja", Scena.Kuhinja);
        if (gradi != null) Motor.RegistrujScenu(scena, gradi);
        Motor.UcitajScenu(scena);
    }

    void Pisi(string linija)
    {
        Ispis.Add(linija);
        if (eho != null) eho(linija);
    }

    public static GameObject Nadji(string putanja)
    {
        // Only the first slash splits: "Menu2/Torta1C/Delovi1" looks up Menu2 by name and hands
        // "Torta1C/Delovi1" to Transform.Find.
        string[] delovi = putanja.Split(new[] { '/' }, 2);
        // Among objects sharing the name, one active in the hierarchy wins; ties keep
        // Motor.Objekti order, since OrderBy is stable.
        GameObject go = Motor.Objekti.Where(o => o.name == delovi[0]).OrderBy(o => o.activeInHierarchy ? 0 : 1).FirstOrDefault();
        if (go == null || delovi.Length == 1) return go;
        Transform t = go.transform.Find(delovi[1]);
        return t == null ? null : t.gameObject;
    }

    static Camera Kamera()
    {
        GameObject k = Nadji("kamera");
        // Falls back to the first object carrying a Camera; First throws if there is none.
        return k != null ? k.GetComponent<Camera>() : Motor.Objekti.Select(o => o.GetComponent<Camera>()).First(c => c != null);
    }

    public void Kadrovi(int broj)
    {
        // Stops early once Motor.Zavrseno is set.
        for (int i = 0; i < broj && !Motor.Zavrseno; i++) Motor.Korak();
    }

    /// <summary>
    /// The 0.001 keeps float error from adding a frame: with a frame time of 0.02, one second gives
    /// 50 frames even if the division yields 50.0001; zero or less runs no frame.
    /// </summary>
    public void Cekaj(float sekunde) { Kadrovi((int)Math.Ceiling(sekunde / Motor.VremeKadra - 0.001f)); }

    void Klik(Vector3 ekran)
    {
        // One frame with the button pressed, then two frames with it released.
        Input.Mis(ekran, true, true);
        Kadrovi(1);
        Input.Mis(ekran, false, false);
        Kadrovi(2);
    }

    /// <summary>Runs one command and returns the lines it printed.</summary>
    public string Komanda(string linija)
    {
        int pocetak = Ispis.Count;
        string[] r = linija.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        // Invariant culture, so "0.5" parses the same in every locale; a missing or non-numeric
        // argument, like a missing name for tap, drag or show, throws out of Komanda.
        Func<int, float> broj = i => float.Parse(r[i], CultureInfo.InvariantCulture);
        GameObject go;
        // A blank line becomes "", which does nothing.
        switch (r.Length == 0 ? "" : r[0])
        {
            case "tap":
                if ((go = Nadji(r[1])) == null) { Pisi("Nema objekta " + r[1]); break; }
                Klik(Kamera().WorldToScreenPoint(go.transform.position));
                break;
            case "click":
                Klik(new Vector3(broj(1), broj(2), 0));
                break;
            case "drag":
                if ((go = Nadji(r[1])) == null) { Pisi("Nema objekta " + r[1]); break; }
                Camera k = Kamera();
                Vector3 od = go.transform.position;
                Input.Mis(k.WorldToScreenPoint(od), true, true);
                Kadrovi(1);
                for (int i = 1; i <= 5; i++)
                {
                    // Five even steps toward the offset: "drag X 10 0" moves by 2, 4, 6, 8 and 10
                    // units, one frame each, with the button held.
                    Input.Mis(k.WorldToScreenPoint(od + new Vector3(broj(2), broj(3), 0) * (i / 5f)), false, true);
                    Kadrovi(1);
                }
                // Releases where the last step left the pointer.
                Input.Mis(Input.mousePosition, false, false);
                Kadrovi(1);
                break;
            case "key":
                // Enum.Parse is case-sensitive: "Escape" works, "escape" throws.
                Input.Taster((KeyCode)Enum.Parse(typeof(KeyCode), r[1]));
                Kadrovi(1);
                break;
            case "wait":
                Cekaj(broj(1));
                break;
            case "pause":
            case "resume":
                Motor.Pauza(r[0] == "pause");
                Kadrovi(1);
                break;
            case "gui":
                // Buttons are numbered in draw order, counting only buttons.
                List<GUI.Element> nacrtano = GUI.Nacrtano;
                List<GUI.Element> dugmad = nacrtano.Where(e => e.dugme).ToList();
                if (r.Length > 1)
                {
                    int n = int.Parse(r[1]);
                    if (n >= dugmad.Count) { Pisi("Nema dugmeta " + r[1]); break; }
                    Rect b = dugmad[n].rect;
                    // GUI rects count y from the top and screen points from the bottom: a 20-high
                    // rect at y 10 on a 600-pixel screen is clicked at y 600 - 10 - 10 = 580.
                    Klik(new Vector3(b.x + b.width / 2, Screen.height - b.y - b.height / 2, 0));
                    break;
                }
                // Labels with empty text are left out.
                foreach (GUI.Element e in nacrtano.Where(e => !e.dugme && e.tekst != "")) Pisi("label: " + e.tekst);
                for (int i = 0; i < dugmad.Count; i++) Pisi("button " + i + ": " + dugmad[i].tekst);
                break;
            case "show":
                if ((go = Nadji(r[1])) == null) { Pisi("Nema objekta " + r[1]); break; }
                Pisi(Opis(go));
                break;
            case "":
                break;
            default:
                Pisi("Komande: tap NAME, click X Y, drag NAME DX DY, key Escape, wait S, pause, resume, gui, gui N, show NAME, quit");
                break;
        }
        // Empty when the command printed nothing.
        return string.Join("\n", Ispis.Skip(pocetak));
    }

    static string Opis(GameObject go)
    {
        // "inactive parent" means the object itself is on but an ancestor is off.
        List<string> d = new List<string> { go.name + ": " + (go.activeInHierarchy ? "active" : go.activeSelf ? "inactive parent" : "inactive"),
            "position " + go.transform.position, "scale " + go.transform.lossyScale };
        Renderer rend = go.GetComponent<Renderer>();
        if (rend != null) d.Add("textures " + string.Join(", ", rend.materials.Select(m => m.mainTexture == null ? "-" : m.mainTexture.name)));
        TextMesh tm = go.GetComponent<TextMesh>();
        if (tm != null) d.Add("text \"" + tm.text + "\"");
        Animation an = go.GetComponent<Animation>();
        if (an != null && an.isPlaying) d.Add("animation " + an.Klip);
        ParticleSystem ps = go.GetComponent<ParticleSystem>();
        if (ps != null && ps.isPlaying) d.Add("particles playing");
        AudioSource au = go.GetComponent<AudioSource>();
        // Gives "playing" or "stopped", then the clip name if any, then volume to two decimals,
        // e.g. "stopped volume 1.00".
        if (au != null) d.Add((au.isPlaying ? "playing " : "stopped ") + (au.clip == null ? "" : au.clip.name + " ") + "volume " + au.volume.ToString("0.00"));
        return string.Join("; ", d);
    }
}
