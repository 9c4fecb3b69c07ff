/*
 * Runs the scene that holds the Recepti entries. Clicking an unlocked entry starts a 100-second
 * round, and Update moves the TrenutnaA step counter forward: it first arms the Sina* objects one
 * at a time, and from step 15 on it waits for DeloviNaS to reach 7 before each step. When time
 * runs out, Update hides the play objects and ZameniPozadinu plays the Vestica sequence. Start
 * sets the static RemCom to "PlayAgain", so the first Update restores the scene from the
 * transforms Start saved. Clicking a locked entry shows its conditions and a video prompt. Fields
 * such as TrenutnaA, DeloviNaS, PromeniTortu and Torta are public static, so they outlive this
 * instance and can be reached from outside it.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using System.Xml.Serialization;

public class Kuhinja : MonoBehaviour {
    /// <summary>
    /// Command string checked every frame by Update. "PlayAgain" runs the one-shot reset, and
    /// Update clears the string first so the reset runs once per request.
    /// </summary>
    public static string RemCom = "";
    public AudioSource za_dugme;
    public AudioSource za_alarm;
    public AudioSource za_background;
    public AudioSource za_vesticu;
    public GameObject DugmeRecepti;
    public GameObject[] Recepti;
    public Camera kamera;
    /// <summary>
    /// Step counter. Odd steps 1 to 13 arm one Sina* object each, and odd steps 15 to 31 wait for
    /// DeloviNaS == 7. Even steps match no case in Update and hold until TrenutnaA is set again.
    /// 999 matches neither switch.
    /// </summary>
    public static int TrenutnaA;
    /// <summary>
    /// Compared with 7 by every waiting step from 15 to 31; set back to 0 when StartAgainVestica is
    /// clicked.
    /// </summary>
    public static int DeloviNaS;
    /// <summary>
    /// Cake number, one more than its Recepti index: index 2 gives 3. strPromeniTortu and
    /// strPromeniPozadinu are built from the same number.
    /// </summary>
    public static int PromeniTortu;
    public static string strPromeniTortu;
    public static string strPromeniPozadinu;
    public GameObject[] Menu;
    public GameObject[] Prazno;
    public GameObject goRecepti, goPolicaLeva, goPolicaDesna, goRerna, goBoje;
    public static GameObject Torta;
    public GameObject pfTorta;
    public GameObject goParticleSystem;
    public GameObject goMenu, goMenu2, goPrazno, Ploca;
    private GameObject goTmp;
    public TextMesh StartAgainTextVestica;
    public GameObject TajmerTajmer, goTajmer, Glava;
    /// <summary>
    /// timSt is the Time.time of the pick, and timEnd is the round length in seconds, set to 100 on
    /// a pick and on reset.
    /// </summary>
    float timSt, timEnd;
    public float timTr;
    /// <summary>
    /// Becomes true 0.5 s after a pick, in PokreniTajmer. While it is false, Update keeps timTr at
    /// 0 and skips the timeout check.
    /// </summary>
    public static bool timStart;
    /// <summary>
    /// Latches the timeout so its sequence starts once per round. It is cleared on each pick and on
    /// reset.
    /// </summary>
    private bool istekloVreme = false;
    public GameObject Background, Pozadina;
    public GameObject Vestica, StartAgainVestica;
    /// <summary>
    /// Start transforms of the seven Prazno objects (indexes 0 to 6) and goTajmer (index 7), read
    /// back by the PlayAgain reset.
    /// </summary>
    private Vector3[] Pozicija, Skala;
    public GameObject[] Katanac, KatanacText, KatanacSlicica; //Katancici za otkljucavanje Torta
    /// <summary>
    /// Whole second for which za_alarm last played, so each second of the final 30 plays it at most
    /// once.
    /// </summary>
    int zadnjeVreme;
    public static GameObject Money;
    public GameObject StrelicaPrazno, StrelicaTarget, StrelicaMove;
    /// <summary>
    /// Strelica clamps this to 18. OnEnable sets it to 19 when the stored count exists and to 1
    /// otherwise.
    /// </summary>
    public static int trenutnaStrelica;
    public static int[] trenutniKrug;
    public static int brPokretenja;
    public GameObject pitalicaVideo;
    /// <summary>
    /// Cake number of the last locked entry clicked, used if Yes is pressed on the video prompt.
    /// </summary>
    int brojTorte;

    /// <summary>
    /// The enable count is stored only once the "strelicaPokrenuta" key exists. Strelica step 3
    /// first writes the key as 0, so the next enable stores 1 and sets trenutnaStrelica to 19.
    /// </summary>
    void OnEnable() {
        if (PlayerPrefs.HasKey("strelicaPokrenuta")) {
            brPokretenja = PlayerPrefs.GetInt("strelicaPokrenuta");
            brPokretenja++;
            PlayerPrefs.SetInt("strelicaPokrenuta", brPokretenja);
            trenutnaStrelica = 19;
        } else {
            trenutnaStrelica = 1;  //0   broj pokretenja koji mora odmah pokazati prvu strelicu
            brPokretenja = 0;
        }
        Debug.Log(trenutnaStrelica + "");
        // Twenty entries; indexes 17 to 19 are not assigned here and keep the default 0.
        trenutniKrug = new int[20];
        trenutniKrug[0] = 0;  //00..........00 ----> broj pokretenja i vrednost u nizu moraju biti uvek isti.. 
        trenutniKrug[1] = 1;  //01..........01 ----> ovde (za svako brPokretenja) su dodeljene vrednosti u odnosu na to koji krug sa indexa 0-18 se kad pokrene
        trenutniKrug[2] = 2;  //02..........02
        trenutniKrug[3] = 3;  //03..........03 ----> dakle ovde nema=0 one koje imaju=12 se koriste vise puta..
        trenutniKrug[4] = 4;  //04..........04 ----> vrednost 12 je prazan krug bez informacija
        trenutniKrug[5] = 12;  //12..........05 ----> broj vrednosti u nizu ovde 20 mora prodjati tacno kroz sve random poziciona (napisano je kojim redom)
        trenutniKrug[6] = 7;  //..............06
        trenutniKrug[7] = 13;  //..............07
        trenutniKrug[8] = 5;  //..............08
        trenutniKrug[9] = 12;  //..............09
        trenutniKrug[10] = 9;  //..............10
        trenutniKrug[11] = 10; //..............12
        trenutniKrug[12] = 6; //..............13
        trenutniKrug[13] = 12; //..............14     //izvuceno ovde za % . ovde da ima sve da se lepse vidi..    
        trenutniKrug[14] = 8; //..............15
        trenutniKrug[15] = 11; //..............16
        trenutniKrug[16] = 0; //..............17
    }

    /// <summary>
    /// Passes Jezici.max_torta as a string to the Android activity's setAlbumNo method, reached
    /// through UnityPlayer.currentActivity. In the editor it does nothing. The using blocks dispose
    /// the Java references after the call.
    /// </summary>
    private IEnumerator setAlbumNo()
    {

        string score = Jezici.max_torta.ToString();

        if (!Application.isEditor)
        {
            using (AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                using (AndroidJavaObject obj_Activity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    obj_Activity.Call("setAlbumNo", score);
                }
            }
            yield return null;
        }
    }
    /// <summary>
    /// Waits 0.01 s, then calls the activity's Dogadjaj method with both strings; this is skipped
    /// in the editor. Although static, it still runs through an instance's StartCoroutine.
    /// </summary>
    private static IEnumerator Dogadjaj(string dog, string dog2)
    {
        yield return new WaitForSeconds(0.01f);
        if (!Application.isEditor)
        {
            using (AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                using (AndroidJavaObject obj_Activity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    obj_Activity.Call("Dogadjaj", dog, dog2);
                }
            }
        }
    }

    IEnumerator PauzaZaPrazno() {
        yield return new WaitForSeconds(0.3f);
        yield return new WaitForSeconds(2);
    }
    /// <summary>
    /// Calls AD_tools.HideBanner and delays timStart by 0.5 s. Because the caller has already set
    /// timSt, the first timed frame shows about 0.5 s elapsed.
    /// </summary>
    IEnumerator PokreniTajmer() {
        AD_tools.HideBanner();
        yield return new WaitForSeconds(0.5f);
        timStart = true;
    }
    /// <summary>
    /// Second za_alarm play, 0.5 s after the first, used in the last 5 seconds.
    /// </summary>
    IEnumerator DrugiBong() {
        yield return new WaitForSeconds(0.5f);
        za_alarm.Play();
    }

    /// <summary>
    /// For a locked entry at index Pozicija, fills a label for each earlier cake, 0 to Pozicija-1.
    /// The label reads "x" plus Jezici.PreostaloZaTortu with its icon when the value is above zero,
    /// and is blank otherwise. After 1 s, labels and icons 0 to 4 are hidden. Example: Pozicija 2
    /// with values {3, 0} shows "x3" with icon 0 and a blank label 1.
    /// </summary>
    private IEnumerator PrikaziUslove(int Pozicija)
    {
        for (int i = 0; i < Pozicija; i++)
        {
            KatanacText[i].SetActive(true);
            TextMesh ttmp = KatanacText[i].GetComponent<TextMesh>();
            
            if (Jezici.PreostaloZaTortu[i] > 0)
            {
                ttmp.text = "x" + Jezici.PreostaloZaTortu[i].ToString();
                KatanacSlicica[i].SetActive(true);
            }
            else
            {
                ttmp.text = "";
            }

            KatanacText[i].GetComponent<Renderer>().material.color = Color.black;
        }
        yield return new WaitForSeconds(1);

        for (int i = 0; i < 5; i++)
        {
            KatanacText[i].SetActive(false);
            KatanacSlicica[i].SetActive(false);
        }
    }

    /// <summary>
    /// Sets the padlocks first, then records where Prazno and goTajmer start so the reset can put
    /// them back.
    /// </summary>
    void Start() {
        zadnjeVreme = 0;
        PodesiKatancice();
        
        Pozicija = new Vector3[9];
        Skala = new Vector3[9];
        for (int a = 0; a < 7; a++) {
            Pozicija[a] = Prazno[a].transform.position;
            Skala[a] = Prazno[a].transform.localScale;
        }
        Pozicija[7] = goTajmer.transform.position;
        Skala[7] = goTajmer.transform.localScale;

        // Torta is static, so it is instantiated only when none exists. Unity's null check is also
        // true after a destroy, so the object is made again. It is placed at (4, -3.7, 16), turned
        // 180 degrees about Z and scaled 25 x 25 x 0.1.
        if (Torta == null) {
            Quaternion tmpRot = Quaternion.Euler(0, 0, 180);
            Vector3 pozAR = new Vector3(4f, -3.7f, 16f);
            Torta = (GameObject)Instantiate(pfTorta, pozAR, tmpRot);
            Torta.transform.localScale = new Vector3(25f, 25f, 0.1f);
        }
        // Set after the transforms are saved, so the first Update's reset has them to restore.
        RemCom = "PlayAgain";
    }


    /// <summary>
    /// Calls Jezici.UslovOtkljucavanja(0, 0, 0, false) before reading Jezici.OtkljucaneTorte. Then,
    /// for the first six entries, it hides padlock i when cake i is unlocked and shows it
    /// otherwise.
    /// </summary>
    void PodesiKatancice() {
        Jezici.UslovOtkljucavanja(0, 0, 0, false);
        for (int i = 0; i < 6; i++) {
            if (Jezici.OtkljucaneTorte[i] == true) {
                Katanac[i].SetActive(false);
            } else {
                Katanac[i].SetActive(true);
            }
        }
    }

    /// <summary>
    /// Jezici sends this after a purchase has unlocked the next cake, so its padlock goes at once.
    /// </summary>
    void KupioKartu_fin() {
        PodesiKatancice();
    }

    /// <summary>
    /// Time-out sequence: darken, swap to the "istekloVreme" texture and lighten, show the witch
    /// for 2 s and fade her out, show an interstitial, and after 1.5 s show the replay button.
    /// </summary>
    private IEnumerator ZameniPozadinu() {
        Background.GetComponent<Animation>().Play("ZatamniPozadinu");
        goParticleSystem.SetActive(true);
        goParticleSystem.GetComponent<ParticleSystem>().Play();

        double startTime = Time.realtimeSinceStartup;
        while (Time.realtimeSinceStartup < (startTime + 0.2f)) {
            yield return new WaitForSeconds(0.2f);
        }
        
        // Loaded by name from Resources; the reset loads "Kuhinja" to swap it back.
        Texture TeksturaIstekloVreme = Resources.Load("istekloVreme") as Texture;
        Background.GetComponent<Renderer>().material.mainTexture = TeksturaIstekloVreme;
        Background.GetComponent<Animation>().Play("OsvetliPozadinu");
        Vestica.SetActive(true);
        // Reports event "22" together with the cake number.
        StartCoroutine(Dogadjaj("22", PromeniTortu.ToString()));
        
        za_vesticu.Play();
        yield return new WaitForSeconds(2);

        Vestica.GetComponent<Animation>().Play("ZatamniVesticu");
        // Waits the clip's own length so Vestica is disabled only after the fade ends.
        yield return new WaitForSeconds(Vestica.GetComponent<Animation>()["ZatamniVesticu"].length);
        Vestica.SetActive(false);
        za_vesticu.Stop();
        AD_tools.showInterstitial("Ulaz");

        yield return new WaitForSeconds(1.5f);
        StartAgainVestica.SetActive(true);
        
    }

    /// <summary>
    /// Hides all three Strelica objects, then activates one for step str and, for every step except
    /// 8, plays its clip. Values outside 1 to 16 leave all three hidden. Step 3 writes 0 to
    /// "strelicaPokrenuta", which makes later OnEnable calls count, and step 16 sets
    /// trenutnaStrelica to 18.
    /// </summary>
    public void Strelica(int str) {

        // The 19 that OnEnable sets becomes 18 here.
        if (trenutnaStrelica > 18)
        {
            trenutnaStrelica = 18;
        }
        StrelicaPrazno.SetActive(false);
        StrelicaTarget.SetActive(false);
        StrelicaMove.SetActive(false);

        switch (str) {
            case 1:
                StrelicaPrazno.SetActive(true);
                StrelicaPrazno.GetComponent<Animation>().Play("1_za_ukrasavanje_boje");
                break;
            case 2:
                StrelicaPrazno.SetActive(true);
                StrelicaPrazno.GetComponent<Animation>().Play("2_za_ukrasavanje1");
                break;
            case 3:
                StrelicaPrazno.SetActive(true);
                StrelicaPrazno.GetComponent<Animation>().Play("3_za_ukrasavanje2");
                PlayerPrefs.SetInt("strelicaPokrenuta", 0);
                break;
            case 4:
                StrelicaPrazno.SetActive(true);
                StrelicaPrazno.GetComponent<Animation>().Play("4_za_ukrasavanje3");
                break;
            case 5:
                StrelicaPrazno.SetActive(true);
                StrelicaPrazno.GetComponent<Animation>().Play("5_za_ukrasavanje4_touch");
                break;
            case 6:
                StrelicaTarget.SetActive(true);
                StrelicaTarget.GetComponent<Animation>().Play("6_za_ukrasavanje_target");
                break;
            case 7:
                StrelicaPrazno.SetActive(true);
                StrelicaPrazno.GetComponent<Animation>().Play("7_za_ukrasavanje_polica_move");
                break;
            case 8:
                StrelicaMove.SetActive(true);
                break;
            case 9:
                StrelicaPrazno.SetActive(true);
                StrelicaPrazno.GetComponent<Animation>().Play("10_za_ukrasavanje5_touch");
                break;
            case 10:
                StrelicaTarget.SetActive(true);
                StrelicaTarget.GetComponent<Animation>().Play("6_za_ukrasavanje_target");
                break;
            case 11:
                StrelicaPrazno.SetActive(true);
                StrelicaPrazno.GetComponent<Animation>().Play("11_za_ukrasavanje_polica_zoomin");
                break;
            case 12:
                StrelicaPrazno.SetActive(true);
                StrelicaPrazno.GetComponent<Animation>().Play("12_za_ukrasavanje_polica_zoomout");
                break;
            case 13:
                StrelicaPrazno.SetActive(true);
                StrelicaPrazno.GetComponent<Animation>().Play("13_za_ukrasavanje6_touch");
                break;
            case 14:
                StrelicaTarget.SetActive(true);
                StrelicaTarget.GetComponent<Animation>().Play("6_za_ukrasavanje_target");
                break;
            case 15:
                StrelicaPrazno.SetActive(true);
                StrelicaPrazno.GetComponent<Animation>().Play("14_za_ukrasavanje_polica_x");
                break;
            case 16:
                StrelicaPrazno.SetActive(true);
                StrelicaPrazno.GetComponent<Animation>().Play("15_za_ukrasavanje_polica_random");
                trenutnaStrelica = 18;
                break;
        }
    }

    /// <summary>
    /// Each frame, in order: the PlayAgain reset if requested, the round timer and za_alarm, the
    /// two TrenutnaA switches, then click handling by a ray from kamera.
    /// </summary>
    void Update() {
        if (RemCom.Equals("PlayAgain")) {
            RemCom = "";
            PodesiKatancice();
            Torta.SetActive(false);

            if (TouchTorta.UnduTouch != null) {
                // Walks TouchTorta.UnduTouch from the end so RemoveAt never shifts entries not yet
                // visited; each piece is destroyed and removed, leaving the list empty.
                for (int i = TouchTorta.UnduTouch.Count - 1; i > -1; i--) {
                    GameObject deo = (GameObject)TouchTorta.UnduTouch[i];
                    Debug.Log("undoAll:" + i);
                    Destroy(deo);
                    TouchTorta.UnduTouch.RemoveAt(i);
                }
            }

            GUIBtn.RemComInt = 6;
            GUIBtn.RemCom = "zameniMuziku"; //StartUpposali da se pusti klasicna muzika nebiogla ova klasicna na pocetku da se ponovi



            // Replaces the "istekloVreme" texture set by the timeout sequence.
            Texture Teksturacelog = Resources.Load("Kuhinja") as Texture;
            Background.GetComponent<Renderer>().material.mainTexture = Teksturacelog;
            Menu[0].transform.parent.gameObject.SetActive(false);
            timEnd = 100;
            timStart = false;
            istekloVreme = false;
            goRecepti.transform.localPosition = new Vector3(goRecepti.transform.localPosition.x, goRecepti.transform.localPosition.y, 19.82063f);
            // Returns the seven Prazno objects to the transforms saved in Start, stops their
            // animations and zeroes their texture offsets.
            for (int a = 0; a < 7; a++) {
                Prazno[a].transform.position = Pozicija[a];
                Prazno[a].transform.localScale = Skala[a];
                Prazno[a].GetComponent<Animation>().Stop();
                Prazno[a].transform.GetComponent<Renderer>().material.mainTextureOffset = new Vector2(0, 0);
            }
            goRerna.transform.GetComponent<Renderer>().material.mainTextureOffset = new Vector2(0, 0);

            // Prazno[2] and Prazno[6] carry their ParticleSystem on their first child; the others
            // carry it on themselves.
            Prazno[0].transform.GetComponent<ParticleSystem>().Stop();      //---------------C--------------
            Prazno[1].transform.GetComponent<ParticleSystem>().Stop();
            goTmp = Prazno[2].transform.GetChild(0).gameObject;
            goTmp.transform.GetComponent<ParticleSystem>().Stop();
            Prazno[3].transform.GetComponent<ParticleSystem>().Stop();
            Prazno[4].transform.GetComponent<ParticleSystem>().Stop();
            Prazno[5].transform.GetComponent<ParticleSystem>().Stop();
            goTmp = Prazno[6].transform.GetChild(0).gameObject;
            goTmp.transform.GetComponent<ParticleSystem>().Stop();
            Ploca.SetActive(false);
            Ploca.transform.position = new Vector3(Ploca.transform.position.x, Ploca.transform.position.y, 15f);
            goTajmer.transform.localScale = new Vector3(6f, 1f, 0.4f);
            goTajmer.transform.localPosition = new Vector3(2.6f, -23.5f, 16f);
            // SinaCinija restarts at 1; every other Sina* object restarts at 0.
            SinaBrasno.Stanje = 0;
            SinaCinija.Stanje = 1;
            SinaJaje.Stanje = 0;
            SinaMaslac.Stanje = 0;
            SinaMikser.Stanje = 0;
            SinaMleko.Stanje = 0;
            SinaSecer.Stanje = 0;
        }


        // Elapsed round time, recomputed every frame; it is zeroed below while timStart is false.
        timTr = Time.time - timSt;
        if (timStart == true) {
            if (timTr >= timEnd) { //vreme isteklo
                // TrenutnaA = 999 below matches no case, so the steps stop once time is up.
                if (istekloVreme == false) {
                    istekloVreme = true;
                    kamera.GetComponent<Animation>().Play("TimeOutZoomOut");
                    StartCoroutine(ZameniPozadinu());
                    TrenutnaA = 999;
                    za_background.Stop();
                    goRecepti.transform.localPosition = new Vector3(goRecepti.transform.localPosition.x, goRecepti.transform.localPosition.y, 22f);
                    goPrazno.SetActive(false);
                    DugmeRecepti.SetActive(false);
                    Torta.SetActive(false);
                    goTajmer.SetActive(false);
                    goPolicaDesna.SetActive(false);
                    goPolicaLeva.SetActive(false);
                    goRerna.SetActive(false);
                    goBoje.SetActive(false);
                    goMenu.SetActive(false);
                    goMenu2.SetActive(false);
                    StrelicaMove.SetActive(false);
                    StrelicaPrazno.SetActive(false);
                    StrelicaTarget.SetActive(false);

                    TouchTorta.RemCom = "undoAll";
                    Ploca.transform.position = new Vector3(Ploca.transform.position.x, Ploca.transform.position.y, 21f);
                }
            } else {
                // Whole seconds left, truncated: timEnd 100 and timTr 75.3 give 24. In the last 30
                // seconds za_alarm plays once per new value at volume 1.5 - alarm/30. So 24 gives
                // 0.7, 29 gives about 0.53, and 15 or less reach the cap of 1.
                int alarm = (int)(timEnd - timTr);
                if ((alarm < 30) && (alarm != zadnjeVreme)) {
                    zadnjeVreme = alarm;
                    float Glasnoca = 1.5f - (float)alarm / 30;
                    if (Glasnoca > 1) {
                        Glasnoca = 1;
                    }
                    za_alarm.volume = Glasnoca;
                    za_alarm.Play();
                    Debug.Log("za_alarm.Play().volume");

                    // Under 5 seconds left, DrugiBong adds a second play 0.5 s later.
                    if (alarm < 5) {
                        StartCoroutine(DrugiBong());
                    }
                }

                // T2 is the elapsed fraction, 0 to 1. The TajmerTajmer offset runs from 0.5 to 0,
                // and the Glava offset from 0.475 to 0.025. Halfway (T2 0.5) gives 0.25 for both.
                float T2 = timTr / timEnd;
                TajmerTajmer.transform.GetComponent<Renderer>().material.mainTextureOffset = new Vector2(0.5f-T2/2, 0);
                Glava.transform.GetComponent<Renderer>().material.mainTextureOffset = new Vector2((0.5f - T2 / 2) * 0.9f + 0.025f, 0);
            }
        } else {
            timTr = 0;
        }
        // Waiting steps. Each odd step from 15 to 31 advances only when DeloviNaS is 7; it raises
        // the matching Stanje and clears Pokrenuto. Steps 19, 21, 25, 27 and 29 also raise
        // SinaCinija.Stanje, and step 31 sets Rerna.Stanje to 2.
        switch (TrenutnaA) {
            case 15:
                if (DeloviNaS == 7) {
                    SinaCinija.Stanje++;
                    SinaCinija.Pokrenuto = false;
                    TrenutnaA++;
                }
                break;
            case 17:
                if (DeloviNaS == 7) {
                    SinaMaslac.Stanje++;
                    SinaMaslac.Pokrenuto = false;
                    TrenutnaA++;
                }
                break;
            case 19:
                if (DeloviNaS == 7) {
                    SinaSecer.Stanje++;
                    SinaSecer.Pokrenuto = false;
                    TrenutnaA++;
                    SinaCinija.Stanje++;
                }
                break;
            case 21:
                if (DeloviNaS == 7) {
                    SinaJaje.Stanje++;
                    SinaJaje.Pokrenuto = false;
                    TrenutnaA++;
                    SinaCinija.Stanje++;
                }
                break;
            case 23:
                if (DeloviNaS == 7) {
                    SinaBrasno.Stanje++;
                    SinaBrasno.Pokrenuto = false;
                    TrenutnaA++;
                }
                break;
            case 25:
                if (DeloviNaS == 7) {
                    SinaMleko.Stanje++;
                    SinaMleko.Pokrenuto = false;
                    TrenutnaA++;
                    SinaCinija.Stanje++;
                }
                break;
            case 27:
                if (DeloviNaS == 7) {
                    SinaMikser.Stanje++;
                    SinaMikser.Pokrenuto = false;
                    TrenutnaA++;
                    SinaCinija.Stanje++;
                }
                break;
            case 29:
                if (DeloviNaS == 7) {
                    SinaMikser.Stanje++;
                    SinaMikser.Pokrenuto = false;
                    TrenutnaA++;
                    SinaCinija.Stanje++;
                }
                break;
            case 31:
                if (DeloviNaS == 7) {
                    Rerna.Stanje = 2;
                    Rerna.Pokrenuto = false;
                    TrenutnaA++;
                }
                break;
        }
        // Arming steps. Each odd step from 1 to 13 sets one Stanje to 1, clears Pokrenuto and
        // moves to the next even step. The first switch only outputs even steps from 16 up, so no
        // frame runs a case in both switches.
        switch (TrenutnaA) {
            case 1:
                SinaCinija.Stanje = 1;
                SinaCinija.Pokrenuto = false;
                TrenutnaA++;
                break;
            case 3:
                SinaMaslac.Stanje = 1;
                SinaMaslac.Pokrenuto = false;
                TrenutnaA++;
                break;
            case 5:
                SinaSecer.Stanje = 1;
                SinaSecer.Pokrenuto = false;
                TrenutnaA++;
                break;
            case 7:
                SinaJaje.Stanje = 1;
                SinaJaje.Pokrenuto = false;
                TrenutnaA++;
                break;
            case 9:
                SinaBrasno.Stanje = 1;
                SinaBrasno.Pokrenuto = false;
                TrenutnaA++;
                break;
            case 11:
                SinaMleko.Stanje = 1;
                SinaMleko.Pokrenuto = false;
                TrenutnaA++;
                break;
            case 13:
                SinaMikser.Stanje = 1;
                SinaMikser.Pokrenuto = false;
                TrenutnaA++;
                break;
        }
        // AD_tools.DaLiImaVideo is called on every click. One ray is then tested against the
        // Recepti entries, StartAgainVestica and the prompt's Yes and No children.
        if (Input.GetMouseButtonDown(0)) {

            AD_tools.DaLiImaVideo();

            Ray rac = kamera.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;
            // Any collider hit plays za_dugme.
            if (Physics.Raycast(rac, out hit))
            {
                za_dugme.Play();
            }

            // Entry index i selects Jezici.OtkljucaneTorte[i] and cake number i + 1.
            for (int i = 0; i < this.Recepti.Length; i++)
                {
                    if (hit.transform == this.Recepti[i].transform)
                    {
                    Debug.Log("Kliknuto na tortu broj: " + this.Recepti[i].transform.name);
                    // Unlocked: i 2 gives "Torta3/" and "Pozadine/pozadina-3". The round starts at
                    // step 1 and the timer is armed through PokreniTajmer. Jezici and setAlbumNo
                    // are called afterwards.
                    if (Jezici.OtkljucaneTorte[i] == true)
                        {
                            AD_tools.HideBanner();
                            AD_tools.showInterstitial("Torta");
                            PromeniTortu = i + 1;
                            strPromeniTortu = "Torta" + (i + 1) + "/";
                            strPromeniPozadinu = "Pozadine/pozadina-" + (i + 1);
                            kamera.GetComponent<Animation>().Play("ZoomOut");
                            Debug.Log("Recept- " + strPromeniTortu);
                            TrenutnaA = 1;
                            DugmeRecepti.SetActive(true);
                            goTajmer.SetActive(true);
                            timSt = Time.time;
                            timEnd = 100;
                            timStart = false;
                            istekloVreme = false;
                            StartCoroutine(PokreniTajmer());
                            GUIBtn.showMoreGui = false;
                        Jezici.UslovOtkljucavanja(i, 1, 0, false);
                        StartCoroutine(setAlbumNo());
                    }
                        else
                        {
                            // Locked: shows the conditions, keeps the cake number for Yes, then
                            // fills the prompt.
                            StartCoroutine(PrikaziUslove(i));
                            brojTorte = i + 1;
                            // Without AD_tools.imaRewardVideo, Yes is hidden and No becomes a
                            // centred "Ok". With it, Yes shows and No moves back to x 1.5.
                            if (!AD_tools.imaRewardVideo)
                            {
                                pitalicaVideo.transform.Find("Watch").GetComponent<TextMesh>().text = "No video!";
                                pitalicaVideo.transform.Find("Yes").gameObject.SetActive(false);
                                pitalicaVideo.transform.Find("No/No").GetComponent<TextMesh>().text = "Ok";
                                pitalicaVideo.transform.Find("No").localPosition = new Vector3(0f, 0.1f, -2.27f);

                        }
                            else
                            {
                                pitalicaVideo.transform.Find("Watch").GetComponent<TextMesh>().text = "Watch video \nand play once!";
                                pitalicaVideo.transform.Find("Yes").gameObject.SetActive(true);
                                pitalicaVideo.transform.Find("No/No").GetComponent<TextMesh>().text = "No";
                                pitalicaVideo.transform.Find("No").localPosition = new Vector3(1.5f, 0.1f, -2.27f);
                            }

                            pitalicaVideo.SetActive(true);
                        };
                        // Runs for any Recepti hit, whether locked or unlocked.
                        goPrazno.SetActive(true);
                    }
                }
            // Requests a reset through GUIBtn.RemCom, zeroes both counters and hides
            // StartAgainVestica.
            if (hit.transform == StartAgainVestica.transform) {  // <--------------StartAgainVestica.transform
                GUIBtn.RemCom = "PlayAgain";     
                TrenutnaA = 0;
                DeloviNaS = 0;
                AD_tools.HideBanner();
                StartAgainVestica.SetActive(false);
            }


            //pitalica video
            if (hit.transform == pitalicaVideo.transform.FindChild("Yes"))
            {
                Debug.Log("Pritisnuto YES");
                // Calls AD_tools.PrikaziRewardVideo. The cake in brojTorte starts this frame only
                // if AD_tools.odgledanVideo is true right after that call. The setup matches an
                // unlocked pick, but without the Jezici and setAlbumNo calls.
                pitalicaVideo.SetActive(false);
                AD_tools.PrikaziRewardVideo();
                if (AD_tools.odgledanVideo)
                {
                    Debug.Log("Pokreni samo jednom tortu broj: "+ brojTorte);
                    PromeniTortu = brojTorte;
                    strPromeniTortu = "Torta" + brojTorte + "/";
                    strPromeniPozadinu = "Pozadine/pozadina-" + brojTorte;
                    kamera.GetComponent<Animation>().Play("ZoomOut");
                    Debug.Log("Recept- " + strPromeniTortu);
                    TrenutnaA = 1;
                    DugmeRecepti.SetActive(true);
                    goTajmer.SetActive(true);
                    timSt = Time.time;
                    timEnd = 100;
                    timStart = false;
                    istekloVreme = false;
                    StartCoroutine(PokreniTajmer());
                    GUIBtn.showMoreGui = false;
                }
                AD_tools.HideBanner();
            }

            if (hit.transform == pitalicaVideo.transform.FindChild("No"))
            {
                Debug.Log("Pritisnuto NO");
                // No, or the "Ok" it becomes, only closes the prompt.
                pitalicaVideo.SetActive(false);
            }

        }
    }

}
