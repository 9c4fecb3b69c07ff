// Scene "Kuhinja", built in code in place of the Unity scene file: each object that a field, Find or
// GetChild of the game's scripts names, with the components the code asks of it, each script where
// its own code needs it, and the fields the scripts read, wired. Art is blank placeholders.
// The camera sits at (4, 0, 0), orthographic size 25; each button is the nearest collider at its
// centre while it is meant to be tapped (smaller z is nearer). Background's collider, at z 20.2, covers
// what the code hides by pushing it back.
using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// Holds only the builder for scene Kuhinja and the helpers it uses; it keeps no state between
/// builds, so each call makes a fresh set of objects.
/// </summary>
public static class Scena
{
    /// <summary>
    /// Makes a named object under roditelj at local position (x, y, z) and local scale (sx, sy,
    /// sz), adds each of tipovi, and only then sets its active state, so components go onto the
    /// object while it is still active.
    /// </summary>
    static GameObject O(string ime, GameObject roditelj, float x, float y, float z, float sx, float sy, float sz, bool aktivan, params Type[] tipovi)
    {
        GameObject go = new GameObject(ime);
        // The parent is set first so the position and scale that follow are local to it: as
        // nothing here is rotated, a child's world place is the parent's position plus the
        // parent's scale times its local position.
        if (roditelj != null) go.transform.parent = roditelj.transform;
        go.transform.localPosition = new Vector3(x, y, z);
        go.transform.localScale = new Vector3(sx, sy, sz);
        foreach (Type t in tipovi) go.AddComponent(t);
        go.SetActive(aktivan);
        return go;
    }

    /// <summary>
    /// A root object at the origin with unit scale.
    /// </summary>
    static GameObject O(string ime, bool aktivan, params Type[] tipovi) { return O(ime, null, 0, 0, 0, 1, 1, 1, aktivan, tipovi); }

    static T K<T>(GameObject go) { return go.GetComponent<T>(); }

    /// <summary>
    /// Shorthands for the component lists passed to O.
    /// </summary>
    static readonly Type R = typeof(Renderer), C = typeof(BoxCollider), A = typeof(Animation), P = typeof(ParticleSystem), T = typeof(TextMesh);

    public static void Kuhinja()
    {
        // Prefabs
        GameObject pfTorta = O("pfTorta", null, 0, 0, 0, 1, 1, 1, true, R, P);
        // The cake prefab gets five materials in place of the renderer's single one.
        K<Renderer>(pfTorta).materials = Enumerable.Range(0, 5).Select(i => new Material()).ToArray();
        // Eleven children 0.1 in front of the cake, each with its own renderer.
        foreach (string ime in new[] { "Zamak1", "Zamak5", "Zamak6", "Nebo", "Zamak4", "Nebo2", "Nebo3", "Nebo4", "Nebo5", "Nebo6", "BezNeba6" })
            O(ime, pfTorta, 0, 0, -0.1f, 1, 1, 1, true, R);
        Motor.KaoPrefab(pfTorta);
        // Prefabs pfV150, pfV200, pfV256 and pfV512, square in x and y: 150 gives 1.5 units, 512
        // gives 5.12; each is tagged ZaMrdanje! and carries two materials.
        GameObject[] pfV = new[] { 150, 200, 256, 512 }.Select(v =>
        {
            GameObject go = O("pfV" + v, null, 0, 0, 0, v / 100f, v / 100f, 0.1f, true, R, C);
            go.tag = "ZaMrdanje!";
            K<Renderer>(go).materials = new[] { new Material(), new Material() };
            return Motor.KaoPrefab(go);
        }).ToArray();
        GameObject pfCena = O("pfCena", null, 0, 0, 0, 1, 1, 1, true, T, R);
        O("Novcic", pfCena, 1, 0, 0, 1, 1, 1, true, R);
        // Registered under PrefabRes/pfCena, so Resources.Load of that path gives this prefab
        // rather than a placeholder texture.
        Resources.Registruj("PrefabRes/pfCena", Motor.KaoPrefab(pfCena));

        // Cameras and sound
        GameObject goKamera = O("kamera", null, 4, 0, 0, 1, 1, 1, true, typeof(Camera), A);
        // Domacin looks the camera up by the name kamera to turn taps into screen points.
        Camera kamera = K<Camera>(goKamera);
        kamera.orthographicSize = 25;
        // CameraCrna starts disabled and cam inactive; they go only to Pocetak and ZadnjiMenu.
        Camera kameraCrna = K<Camera>(O("CameraCrna", true, typeof(Camera)));
        kameraCrna.enabled = false;
        GameObject cam = O("cam", false, typeof(Camera));
        GameObject zvuci = O("Zvuci", true);
        // Each sound is an AudioSource on its own child of Zvuci.
        Func<string, AudioSource> zvuk = ime => K<AudioSource>(O(ime, zvuci, 0, 0, 0, 1, 1, 1, true, typeof(AudioSource)));
        AudioSource zaIntro = zvuk("za_intro"), zaNaratora = zvuk("za_naratora"), muzika = zvuk("backgroundMusic"),
            zaDugme = zvuk("za_dugme"), zaAlarm = zvuk("za_alarm"), zaVesticu = zvuk("za_vesticu"),
            dugmeRerna = zvuk("dugmeRerna"), dugmeRernaKraj = zvuk("dugmeRernaKraj"), zaRandom = zvuk("za_random");

        // Splash and story
        GameObject planePocetak = O("PlanePocetak", null, 4, 0, 17, 88, 50, 0.1f, true, R, C);
        // Worked tap: on a 1000-pixel-high screen the camera shows 50 units at 20 pixels each, so
        // PlayBtn's centre (4, -8) lands at the screen's horizontal middle and 500 - 160 = 340 up;
        // at z 14 it is nearer than PlanePocetak at 17.
        GameObject playBtn = O("PlayBtn", null, 4, -8, 14, 12, 5, 0.1f, false, R, C);
        // The intro layers stack behind PlanePocetak at z 18, 18.5 and 19; none has a collider, so
        // taps never stop on them.
        GameObject pocetakPlay = O("PocetakPlay", null, 4, 0, 18, 88, 50, 0.1f, true, R, A, P);
        GameObject pozadinaIntro = O("PozadinaINTRO", null, 4, 0, 19, 88, 50, 0.1f, true, R, A);
        GameObject pozadinaIntro1 = O("PozadinaINTRO1", null, 4, 0, 18.5f, 88, 50, 0.1f, true, R, A);
        // goVila only places the figure; its child Vila holds the size and the renderer.
        GameObject goVila = O("goVila", null, 4, 2, 15, 1, 1, 1, false);
        O("Vila", goVila, 0, 0, 0, 6, 10, 0.1f, true, R, A);
        GameObject goVilaList = O("goVilaList", true, A);
        GameObject goList = O("goList", true, R, A);
        GameObject goVilaSama = O("goVilaSama", true, R);
        GameObject goVilaKisa = O("goVilaKisa", false, R, A);
        // SkipBtn sits at (40, -20); its text child is the same TextMesh that Jezici.Prevod holds
        // at index 4.
        GameObject skipBtn = O("SkipBtn", null, 40, -20, 14, 6, 3, 0.1f, false, R, C);
        GameObject skipTekst = O("SkipTekst", skipBtn, 0, 0, -0.5f, 1, 1, 1, true, T);
        GameObject textPrevod = O("TextPrevod", false);
        GameObject goDeoZida = O("goDeoZida", false, R);

        // Kitchen
        GameObject background = O("Background", null, 4, 0, 20.2f, 88, 50, 0.1f, false, R, A, C);
        // goRecepti's z 19.82 puts the recipe cards 0.38 in front of Background's collider at
        // 20.2, and Background starts inactive.
        GameObject goRecepti = O("goRecepti", null, 0, 0, 19.82f, 1, 1, 1, false, A);
        // Six recipe cards 10 apart, x -22 to 28, at y 14.
        GameObject[] recepti = Enumerable.Range(0, 6).Select(i => O("Recept" + (i + 1), goRecepti, -22 + 10 * i, 14, 0, 8, 6, 0.1f, true, R, C)).ToArray();
        // Each lock sits 0.5 in front of its card but has no collider, so a tap on a locked card
        // still reaches the card.
        GameObject[] katanac = Enumerable.Range(0, 6).Select(i => O("Katanac" + (i + 1), goRecepti, -22 + 10 * i, 14, -0.5f, 3, 3, 0.1f, true, R)).ToArray();
        // Only five lock texts and five lock pictures, the pictures 3 to the right of the texts,
        // both 4.5 below the cards.
        GameObject[] katanacText = Enumerable.Range(0, 5).Select(i => O("KatanacText" + (i + 1), goRecepti, -22 + 10 * i, 9.5f, -0.5f, 1, 1, 1, false, T, R)).ToArray();
        GameObject[] katanacSlicica = Enumerable.Range(0, 5).Select(i => O("KatanacSlicica" + (i + 1), goRecepti, -19 + 10 * i, 9.5f, -0.5f, 2, 2, 0.1f, false, R)).ToArray();
        GameObject dugmeRecepti = O("DugmeRecepti", null, -34, 20, 15, 5, 3, 0.1f, false, R);
        GameObject goTajmer = O("goTajmer", false);
        GameObject tajmerTajmer = O("TajmerTajmer", goTajmer, 0, 0, 0, 1, 1, 1, true, R);
        // Glava is 0.1 in front of TajmerTajmer at a fifth of its x scale.
        GameObject glava = O("Glava", goTajmer, 0, 0, -0.1f, 0.2f, 1, 1, true, R);
        GameObject goPrazno = O("goPrazno", false);
        // Seven stations 9 apart, x -30 to 24; this order is the one the Sina scripts are attached
        // in at the end.
        GameObject[] prazno = new[] { "Brasno", "Cinija", "Mleko", "Secer", "Maslac", "Jaje", "Mikser" }
            .Select((ime, k) => O(ime, goPrazno, -30 + 9 * k, -2, 14, 6, 6, 0.1f, true, R, A, P, C)).ToArray();
        // The stove's renderer at z 20 has no collider; taps on it are caught by SporetCollider, 7
        // units nearer at z 13.
        GameObject sporetCollider = O("SporetCollider", null, -30, -16, 13, 8, 6, 0.1f, false, C);
        GameObject goRerna = O("Sporet", null, -30, -16, 20, 10, 8, 0.1f, false, R);
        GameObject samoBoje = O("SamoBoje", false, R);
        GameObject goBoje = O("goBoje", false, R);
        GameObject goParticleSystem = O("goParticleSystem", false, P);
        GameObject vestica = O("Vestica", false, R, A);
        GameObject startAgainVestica = O("StartAgainVestica", null, 4, -12, 12, 12, 5, 0.1f, false, R, C);
        GameObject strelicaPrazno = O("StrelicaPrazno", false, R, A);
        GameObject strelicaTarget = O("StrelicaTarget", false, R, A);
        GameObject strelicaMove = O("StrelicaMove", false, R, A);
        // The parent's scale of 2 doubles its children's x and y offsets, so Yes sits at (1, 2.2)
        // and No at (7, 2.2), both at z 9.73.
        GameObject pitalicaVideo = O("pitalicaVideo", null, 4, 2, 12, 2, 2, 1, false, R);
        O("Watch", pitalicaVideo, 0, 1.5f, -2.27f, 1, 1, 1, true, T);
        O("Yes", pitalicaVideo, -1.5f, 0.1f, -2.27f, 1.6f, 1, 0.1f, true, R, C);
        GameObject ne = O("No", pitalicaVideo, 1.5f, 0.1f, -2.27f, 1.6f, 1, 0.1f, true, R, C);
        // The text inside No is also named No, so "pitalicaVideo/No/No" reaches it.
        O("No", ne, 0, 0, -0.5f, 1, 1, 1, true, T);
        GameObject ploca = O("Ploca", null, 4, -4, 15, 30, 24, 0.1f, false, R, C);

        // Layer menu, parts panel and shelves
        GameObject goMenu = O("Menu", false);
        // Seven layer buttons Sloj1 to Sloj7 at x -36, y from 17 down to -5.8 in steps of 3.8,
        // each with its own particle system.
        GameObject[] menu = Enumerable.Range(0, 7).Select(k => O("Sloj" + (k + 1), goMenu, -36, 17 - 3.8f * k, 12, 5, 3, 0.1f, true, R, C, P)).ToArray();
        GameObject goMenu2 = O("Menu2", null, 28, 2, 11, 1, 1, 1, false, R);
        // Menu2's close button lands at (19, 21, 10.5) and its picture at (28, 15, 10.8).
        GameObject[] menu2 = { O("Menu2Zatvori", goMenu2, -9, 19, -0.5f, 3, 3, 0.1f, true, R, C), O("Menu2Slika", goMenu2, 0, 13, -0.2f, 8, 3, 0.1f, true, R) };
        GameObject polLeva = O("PolicaLeva", null, -36, -17, 9, 8, 12, 1, false, R);
        GameObject polDesna = O("PolicaDesna", null, 44, -17, 9, 8, 12, 1, false, R);
        // Local y 0.375 to -0.375 times the shelf's height of 12 gives offsets 4.5, 1.5, -1.5 and
        // -4.5, so L1 to L4 sit at y -12.5, -15.5, -18.5 and -21.5, each 6 by 2.4 units at z 8.5;
        // the right shelf's slots match at x 44.
        GameObject[] leva = Enumerable.Range(0, 4).Select(i => O("L" + (i + 1), polLeva, 0, 0.375f - 0.25f * i, -0.5f, 0.75f, 0.2f, 0.1f, true, R, C)).ToArray();
        GameObject[] desna = Enumerable.Range(0, 4).Select(i => O("D" + (i + 1), polDesna, 0, 0.375f - 0.25f * i, -0.5f, 0.75f, 0.2f, 0.1f, true, R, C)).ToArray();
        GameObject money = O("Money", null, 44, -5, 9, 6, 3, 1, false, R);
        GameObject slikaNaPolici = O("SlikaNaPolici", true, R);

        MenuKuhinja menuKuhinja = goMenu.AddComponent<MenuKuhinja>();
        GameObject[] torteC = new GameObject[6];
        menuKuhinja.test = new MenuKuhinja.Row[6];
        for (int j = 0; j < 6; j++)
        {
            // Each cake's part menu hangs under Menu2 and starts hidden, as do its seven Delovi
            // layers; the Deo buttons inside are active.
            torteC[j] = O("Torta" + (j + 1) + "C", goMenu2, 0, 0, 0, 1, 1, 1, false);
            // Parts per layer: 4, 5, 5, then 9 for the second and third cake (j 1 and 2) and 5 for
            // the rest, then 4, 4, 4.
            int[] broj = { 4, 5, 5, j == 1 || j == 2 ? 9 : 5, 4, 4, 4 };
            GameObject[][] dugmici = new GameObject[7][];
            GameObject[] slojevi = new GameObject[7];
            for (int k = 0; k < 7; k++)
            {
                slojevi[k] = O("Delovi" + (k + 1), torteC[j], 0, 0, 0, 1, 1, 1, false);
                dugmici[k] = new GameObject[broj[k]];
                for (int n = 0; n < broj[k]; n++)
                {
                    // Four to a row, 4 apart: Deo1 at local (-6, 8), Deo5 starts the next row at
                    // (-6, 4), Deo9 at (-6, 0); through Menu2 at (28, 2, 11) Deo1 lands at (22,
                    // 10, 10).
                    dugmici[k][n] = O("Deo" + (n + 1), slojevi[k], -6 + 4 * (n % 4), 8 - 4 * (n / 4), -1, 3.5f, 3.5f, 0.1f, true, R, C);
                    pCene cena = dugmici[k][n].AddComponent<pCene>();
                    // The fourth part costs 5 gold; the others cost silver, 10 times their number:
                    // Deo1 10, Deo2 20, Deo5 50, Deo9 90.
                    if (n == 3) cena.cenaGold = 5; else cena.cenaSilver = 10 * (n + 1);
                }
            }
            // The Row's data lists the seven layers in Delovi order.
            menuKuhinja.test[j] = new MenuKuhinja.Row { data = slojevi };
            DeloviKlik dk = torteC[j].AddComponent<DeloviKlik>();
            // Layer k's buttons fill the fields in this order, Boje first and Zbun seventh.
            dk.DugmiciBoje = dugmici[0]; dk.DugmiciNebo = dugmici[1]; dk.DugmiciDvorac = dugmici[2]; dk.DugmiciZamak = dugmici[3];
            dk.DugmiciDrvece = dugmici[4]; dk.DugmiciBombone = dugmici[5]; dk.DugmiciZbun = dugmici[6];
            // Every cake's DeloviKlik gets the same Menu2, shelves, picture, camera and recipes.
            dk.Menu2 = goMenu2; dk.PolicaLeva = polLeva; dk.PolicaDesna = polDesna; dk.SlikaNaPolici = slikaNaPolici;
            dk.kamera = kamera; dk.Recepti = goRecepti;
        }
        menuKuhinja.Menu = menu; menuKuhinja.Menu2 = menu2; menuKuhinja.TorteC = torteC;
        menuKuhinja.PolicaLeva = polLeva; menuKuhinja.PolicaDesna = polDesna; menuKuhinja.kamera = kamera; menuKuhinja.Recepti = goRecepti;
        Menu2Menu menu2Menu = goMenu2.AddComponent<Menu2Menu>();
        menu2Menu.Menu2 = menu2; menu2Menu.kamera = kamera;

        // The fairy and the final menu
        GameObject goMalaVila = O("goMalaVila", false);
        O("MalaVila", goMalaVila, 0, 0, 0, 1, 1, 1, true, R, A);
        GameObject goOblakZvezdica = O("goOblkaZvezdica", false, R, A);
        GameObject oblakZvezdicaTorta = O("OblakZvezdicaTorta", false, R);
        GameObject vilaAnimacija = O("VilaAnimacija", false, R);
        GameObject oblakZvezdicaVila = O("OblakZvezdicaVila", false, R);
        // The final menu's children sit in front of its z 15.9 by their offsets: goMenu at 11.9,
        // goProzor 10.9, goRam 10.4, the Dugme buttons and StartAgainPrazno 9.9, the Zvezdice 9.4.
        GameObject goMenuZadnji = O("goMenuZadnji", null, 0, 0, 15.9f, 1, 1, 1, false);
        GameObject goProzor = O("goProzor", goMenuZadnji, 4, 4, -5, 40, 22, 0.1f, false, R);
        GameObject goMenuKraj = O("goMenu", goMenuZadnji, 4, 0, -4, 80, 44, 0.1f, false, R);
        GameObject goRam = O("goRam", goMenuZadnji, 4, 4, -5.5f, 42, 24, 0.1f, false, R);
        // Five buttons 10 apart, x -16 to 24, at y -14, each with its star row 3 above.
        GameObject[] dugmiciKraj = Enumerable.Range(0, 5).Select(i => O("Dugme" + (i + 1), goMenuZadnji, -16 + 10 * i, -14, -6, 8, 5, 0.1f, true, R, A, C)).ToArray();
        GameObject[] zvezdice = Enumerable.Range(0, 5).Select(i => O("Zvezdice" + (i + 1), goMenuZadnji, -16 + 10 * i, -11, -6.5f, 1, 1, 1, false, R)).ToArray();
        GameObject startAgainPrazno = O("StartAgainPrazno", goMenuZadnji, 34, 14, -6, 8, 5, 0.1f, true, R, C);

        // The menu button's panels
        GameObject goMenuPloca = O("goMenuPloca", null, 3.5f, 0, 13, 4.5f, 1, 2, false);
        // Dividing by 4.5 undoes the parent's x scale, so the seven panels land 6 apart at x
        // -14.5, -8.5 up to 21.5, each 4.5 wide and 4 high, at y -8 and z 11.
        GameObject[] menuPloca = Enumerable.Range(0, 7).Select(i => O("MenuPloca" + (i + 1), goMenuPloca, (-18 + 6 * i) / 4.5f, -8, -1, 1, 4, 0.1f, true, R, C)).ToArray();
        GameObject menuZastave = O("MenuZastave", null, 4, 0, 12.61f, 6, 1, 4, false);
        // Lands at (4, 20, 10.61), 3 by 3 units.
        O("Zatvori", menuZastave, 0, 20, -0.5f, 0.5f, 3, 0.1f, true, R, C);
        // A 5 by 5 grid: the parent's x scale of 6 turns steps of 1.2 into 7.2, so columns sit at
        // x -10.4, -3.2, 4, 11.2 and 18.4 and rows at y 8 to -8, all at z 10.61.
        GameObject[] zastave = Enumerable.Range(0, 25).Select(i => O("Zastava" + (i + 1), menuZastave, 1.2f * (i % 5 - 2), 8 - 4 * (i / 5), -0.5f, 1, 3, 0.1f, true, R, C)).ToArray();
        GameObject menuExit = O("MenuExit", null, 4.93f, 4.75f, 14.2f, 2, 1, 2, false, R);
        // Through MenuExit's scale of 2, YesExit and NoExit land at x -1.07 and 10.93, y 4.75, z
        // 12.2, each 4 by 3 units.
        O("YesExit", menuExit, -3, 0, -1, 2, 3, 0.1f, true, R, C);
        O("NoExit", menuExit, 3, 0, -1, 2, 3, 0.1f, true, R, C);
        // Recetp5 has only a collider, at z 25 behind Background's 20.2, so while Background is
        // active a tap over it stops at Background first.
        GameObject recetp5 = O("Recetp5", null, -30, 22, 25, 4, 2, 0.1f, true, C);
        // The order matters: the indices below hand these seven objects out by name, goVilaText
        // last.
        GameObject[] getJar = new[] { "GetJarTraka", "GetJarKovceg", "goParticleKovceg", "GetJarVila", "GetJarZvezdice", "GetJarRecepti", "goVilaText" }
            .Select(ime => O(ime, false, R)).ToArray();

        // Scripts on the objects where their code needs them
        GUIBtn gui = goKamera.AddComponent<GUIBtn>();
        // GUIBtn goes on the camera object itself.
        gui.backgroundMusic = muzika; gui.za_naratora = zaNaratora; gui.za_intro = zaIntro; gui.kamera = kamera;
        // Seven placeholder clips, Muzika0 to Muzika6.
        gui.Muzika = Enumerable.Range(0, 7).Select(i => new AudioClip { name = "Muzika" + i }).ToArray();
        gui.MenuPloca = menuPloca; gui.goMenuPloca = goMenuPloca; gui.goMenuZastave = menuZastave; gui.MenuZastave = menuZastave;
        gui.goRecepti = goRecepti; gui.CollZastave = zastave;
        // None of these paths is registered, so each load gives a blank placeholder texture named
        // by its path.
        gui.soundOntex = (Texture2D)Resources.Load("Dugmici/soundOn"); gui.soundOfftex = (Texture2D)Resources.Load("Dugmici/soundOff");
        gui.pausePlay = (Texture2D)Resources.Load("Dugmici/pausePlay"); gui.pauseStop = (Texture2D)Resources.Load("Dugmici/pauseStop");
        gui.menu = Resources.Load("Dugmici/menu") as Texture; gui.menuPlay = Resources.Load("Dugmici/menuPlay") as Texture;
        gui.goVilaIntro = goVilaSama; gui.goVila = goVila; gui.SkipBtn = skipBtn; gui.PlayBtn = playBtn; gui.PocetakPlay = pocetakPlay;
        gui.goList = goList; gui.BackgroundINTRO = pozadinaIntro; gui.BackgroundINTRO1 = pozadinaIntro1; gui.Background = background;
        gui.DugmeRecepti = dugmeRecepti; gui.PolicaDesna = polDesna; gui.PolicaLeva = polLeva; gui.MenuZadnji = goMenuZadnji;
        gui.goDeoZida = goDeoZida; gui.goVilaText = getJar[6]; gui.goPlayAgainVestica = startAgainVestica; gui.goMenu2 = goMenu2;
        gui.StrelicePrazno = strelicaPrazno; gui.StreliceMove = strelicaMove; gui.StreliceTarget = strelicaTarget;
        gui.goParticleSystem = goParticleSystem; gui.OblakZvezdicaTorta = oblakZvezdicaTorta;
        gui.GetJarTraka = getJar[0]; gui.GetJarKovceg = getJar[1]; gui.goParticleKovceg = getJar[2]; gui.GetJarVila = getJar[3];
        gui.GetJarZvezdice = getJar[4]; gui.GetJarRecepti = getJar[5]; gui.Tajmer = goTajmer; gui.Prazno = goPrazno; gui.Rerna = goRerna;
        gui.VilaAnimacija = vilaAnimacija; gui.PlanePocetak = planePocetak; gui.MenuExit = menuExit; gui.Recetp5 = recetp5; gui.INTRO = pozadinaIntro;

        GameObject goJezici = O("Jezici", true, typeof(Jezici));
        Jezici jezici = K<Jezici>(goJezici);
        jezici.kamera = kamera; jezici.Recepti = goRecepti;
        // Sixteen texts: index 4 is SkipBtn's label, the rest fresh Prevod children; Intro below
        // takes indices 9 to 12.
        jezici.Prevod = Enumerable.Range(0, 16).Select(i => i == 4 ? K<TextMesh>(skipTekst) : K<TextMesh>(O("Prevod" + i, goJezici, 0, 0, 0, 1, 1, 1, true, T))).ToArray();
        // Ten objects in this order: MenuPloca2, MenuPloca5, MenuExit, StartAgainVestica, Dugme1
        // to Dugme5, GetJarTraka.
        jezici.TexturePrevod = new[] { menuPloca[1], menuPloca[4], menuExit, startAgainVestica }.Concat(dugmiciKraj).Concat(new[] { getJar[0] }).ToArray();

        O("AD_tools", true, typeof(AD_tools));

        Pocetak pocetak = O("Pocetak", true, typeof(Pocetak)).GetComponent<Pocetak>();
        pocetak.kamera = kamera; pocetak.CameraCrna = kameraCrna; pocetak.za_intro = zaIntro; pocetak.za_naratora = zaNaratora;
        pocetak.PlayBtn = playBtn; pocetak.PocetakPlay = pocetakPlay; pocetak.PozadinaINTRO = pozadinaIntro; pocetak.PozadinaINTRO1 = pozadinaIntro1;
        pocetak.SkipBtn = skipBtn; pocetak.goVila = goVila; pocetak.goVilaList = goVilaList; pocetak.goList = goList;
        pocetak.goVilaSama = goVilaSama; pocetak.goVilaKisa = goVilaKisa; pocetak.PlanePocetak = planePocetak;

        Intro intro = skipBtn.AddComponent<Intro>();
        intro.kamera = kamera; intro.za_intro = zaIntro; intro.za_naratora = zaNaratora; intro.Pozadina = background;
        intro.PozadinaINTRO = pozadinaIntro; intro.PozadinaINTRO1 = pozadinaIntro1; intro.SkipBtn = skipBtn; intro.goVila = goVila;
        intro.PocetakPlay = pocetakPlay; intro.goDeoZida = goDeoZida; intro.Menu = goMenu; intro.goRecepti = goRecepti;
        intro.TextPrevod = textPrevod; intro.textStyle = new GUIStyle(); intro.PrevodText = jezici.Prevod.Skip(9).Take(4).ToArray();
        intro.PlanePocetak = planePocetak;

        Kuhinja kuhinja = goRecepti.AddComponent<Kuhinja>();
        // Background is handed over twice, as Background and as Pozadina.
        kuhinja.za_dugme = zaDugme; kuhinja.za_alarm = zaAlarm; kuhinja.za_background = muzika; kuhinja.za_vesticu = zaVesticu;
        kuhinja.DugmeRecepti = dugmeRecepti; kuhinja.Recepti = recepti; kuhinja.kamera = kamera; kuhinja.Menu = menu; kuhinja.Prazno = prazno;
        kuhinja.goRecepti = goRecepti; kuhinja.goPolicaLeva = polLeva; kuhinja.goPolicaDesna = polDesna; kuhinja.goRerna = goRerna;
        kuhinja.goBoje = goBoje; kuhinja.pfTorta = pfTorta; kuhinja.goParticleSystem = goParticleSystem; kuhinja.goMenu = goMenu;
        kuhinja.goMenu2 = goMenu2; kuhinja.goPrazno = goPrazno; kuhinja.Ploca = ploca; kuhinja.TajmerTajmer = tajmerTajmer;
        kuhinja.goTajmer = goTajmer; kuhinja.Glava = glava; kuhinja.Background = background; kuhinja.Pozadina = background;
        kuhinja.Vestica = vestica; kuhinja.StartAgainVestica = startAgainVestica; kuhinja.Katanac = katanac;
        kuhinja.KatanacText = katanacText; kuhinja.KatanacSlicica = katanacSlicica; kuhinja.StrelicaPrazno = strelicaPrazno;
        kuhinja.StrelicaTarget = strelicaTarget; kuhinja.StrelicaMove = strelicaMove; kuhinja.pitalicaVideo = pitalicaVideo;

        Rerna rerna = goRerna.AddComponent<Rerna>();
        rerna.dugmeRernaKraj = dugmeRernaKraj; rerna.Sporet = goRerna; rerna.SporetCollider = sporetCollider; rerna.SamoBoje = samoBoje;
        rerna.Background = background; rerna.Recepti = goRecepti; rerna.Menu = menu; rerna.Menu2 = menu2; rerna.kamera = kamera;
        rerna.goTajmer = goTajmer; rerna.goPolicaLeva = polLeva; rerna.goPolicaDesna = polDesna; rerna.Ploca = ploca;

        PolicaMenu polica = polLeva.AddComponent<PolicaMenu>();
        // PolicaMenu sits on the left shelf but gets the slots of both shelves.
        polica.za_random = zaRandom; polica.za_dugme = zaDugme; polica.PolicaLeva = leva; polica.PolicaDesna = desna;
        polica.goPolicaLeva = polLeva; polica.goPolicaDesna = polDesna; polica.kamera = kamera; polica.Ploca = ploca;
        polica.Money = money; polica.Recepti = goRecepti; polica.StrelicaPrazno = strelicaPrazno; polica.StrelicaMove = strelicaMove;
        polica.StrelicaTarget = strelicaTarget;

        TouchTorta touch = O("TouchTorta", true, typeof(TouchTorta)).GetComponent<TouchTorta>();
        // The four pfV prefabs in size order.
        touch.kamera = kamera; touch.Ploca = ploca; touch.pfV150 = pfV[0]; touch.pfV200 = pfV[1]; touch.pfV256 = pfV[2]; touch.pfV512 = pfV[3];
        touch.Background = background; touch.PolicaLeva = polLeva; touch.PolicaDesna = polDesna; touch.Recepti = goRecepti;
        touch.Menu2 = goMenu2; touch.Menu = goMenu; touch.Sporet = goRerna; touch.Tajmer = goTajmer; touch.DugmeRecepti = dugmeRecepti;
        touch.goMalaVila = goMalaVila; touch.goOblkaZvezdica = goOblakZvezdica; touch.goOblkaZvezdicaTorta = oblakZvezdicaTorta;
        touch.goVilaAnimacija = vilaAnimacija; touch.goMenuZadnji = goMenuZadnji;

        ZadnjiMenu zadnji = goMenuZadnji.AddComponent<ZadnjiMenu>();
        zadnji.Background = background; zadnji.goProzor = goProzor; zadnji.goMenu = goMenuKraj; zadnji.goRam = goRam;
        zadnji.goMenuPloca = goMenuPloca; zadnji.goZadnjiMenu = goMenuZadnji; zadnji.dugmici = dugmiciKraj; zadnji.dugmiciZvezdice = zvezdice;
        zadnji.kamera = kamera; zadnji.cam = cam; zadnji.camGlavna = goKamera; zadnji.StartAgainPrazno = startAgainPrazno;
        zadnji.VilaAnimacija = vilaAnimacija; zadnji.OblakZvezdicaVila = oblakZvezdicaVila;

        // The seven stations, each script where its GetComponent<ParticleSystem>() finds the system
        SinaBrasno brasno = prazno[0].AddComponent<SinaBrasno>();
        // Brasno, Cinija and Maslac go on the stations themselves, which carry a ParticleSystem;
        // Mleko and Mikser go on child objects with their own, and Secer and Jaje on Dummy
        // children that are also handed to them.
        brasno.za_dugme = zaDugme; brasno.Prazno = prazno; brasno.kamera = kamera;
        SinaCinija cinija = prazno[1].AddComponent<SinaCinija>();
        cinija.za_dugme = zaDugme; cinija.dugmeRerna = dugmeRerna; cinija.Prazno = prazno; cinija.goPrazno = goPrazno;
        cinija.SporetCollider = sporetCollider; cinija.goRerna = goRerna; cinija.kamera = kamera;
        SinaMleko mleko = O("MlekoCestice", prazno[2], 0, 0, 0, 1, 1, 1, true, P).AddComponent<SinaMleko>();
        mleko.za_dugme = zaDugme; mleko.Prazno = prazno; mleko.kamera = kamera;
        GameObject dummySecer = O("DummySecer", prazno[3], 0, 0, 0, 1, 1, 1, true, P);
        SinaSecer secer = dummySecer.AddComponent<SinaSecer>();
        secer.za_dugme = zaDugme; secer.Prazno = prazno; secer.kamera = kamera; secer.DummySecer = dummySecer;
        SinaMaslac maslac = prazno[4].AddComponent<SinaMaslac>();
        maslac.za_dugme = zaDugme; maslac.Prazno = prazno; maslac.kamera = kamera;
        GameObject dummyJaje = O("DummyJaje", prazno[5], 0, 0, 0, 1, 1, 1, true, P);
        SinaJaje jaje = dummyJaje.AddComponent<SinaJaje>();
        jaje.za_dugme = zaDugme; jaje.Prazno = prazno; jaje.kamera = kamera; jaje.DummyJaje = dummyJaje;
        SinaMikser mikser = O("MikserCestice", prazno[6], 0, 0, 0, 1, 1, 1, true, P).AddComponent<SinaMikser>();
        mikser.za_dugme = zaDugme; mikser.Prazno = prazno; mikser.kamera = kamera;
    }
}
