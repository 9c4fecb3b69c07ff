/*
 * Plays a timed intro: two intro background planes fade in from black, scroll their textures for
 * 40 seconds, and four story captions fade in and out through OnGUI. Update owns the timer
 * (timStart, timSt, timEnd) and either lets it run out or, on a skip, forces it past timEnd so the
 * same ending path runs. PauzaPosleIntroa then plays the camera's door animation, fades the intro
 * audio, swaps the intro planes for the main background and sets GUIBtn.RemCom. The istekloVreme
 * flag is shared by all these coroutines so that the ending runs once and later captions stay
 * blank.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Intro : MonoBehaviour {

    /// <summary>
    /// Seconds each caption takes to fade in and again to fade out in PrikaziTekst.
    /// </summary>
    float fadeTime = 0.5f;
    public Camera kamera;
    public AudioSource za_intro;
    public AudioSource za_naratora;
    public TextMesh SkipText;
    /// <summary>
    /// timSt is when the scroll started, timEnd is its length (40, set in Start), and timTr is the
    /// elapsed time, recomputed every Update.
    /// </summary>
    float timSt;
    float timEnd;
    float timTr;

    bool timStart;
    /// <summary>
    /// Set once when the intro ends; it blocks a second PauzaPosleIntroa and blanks any caption
    /// that has not yet appeared.
    /// </summary>
    bool istekloVreme;

    public GameObject Pozadina;
    public GameObject PozadinaINTRO;
    public GameObject PozadinaINTRO1;
    public GameObject[] Oblaci;
    public GameObject SkipBtn;
    public GameObject goVila;
    public GameObject PocetakPlay;
    public GameObject goDeoZida;
    public GameObject Menu;
    public GameObject goRecepti;
    public GameObject TextPrevod;

    Color color;
    Color color2;
    Rect rect;

    public static string RemCom = string.Empty;

    public GUIStyle textStyle;

    float startTime;

    public Rect windowRect;
    public Rect labwindowRect;

    float sirina;
    float visina;

    string storyTekst;
    string[] storyTekstN;

    public TextMesh[] PrevodText;

    /// <summary>
    /// Both are set from color2 in Start and differ only in alpha, so the caption fades lerp
    /// between transparent and opaque of the same colour.
    /// </summary>
    Color c_invis;
    Color c_vis;

    /// <summary>
    /// Both planes start opaque black before "OsvetliPozadinu" plays, and the first plane shows the
    /// left quarter of its texture (scale 0.25, offset 0).
    /// </summary>
    IEnumerator PauzaPreIntroa() {
        Debug.Log("PauzaPreIntroa");
		
        color.a = 1f;
        color.r = 0f;
        color.g = 0f;
        color.b = 0f;
        PozadinaINTRO.GetComponent<Renderer>().material.SetColor("_Color",color);
        PozadinaINTRO.transform.GetComponent<Renderer>().material.mainTextureScale = new Vector2(0.25f,1f);
        PozadinaINTRO.transform.GetComponent<Renderer>().material.mainTextureOffset = new Vector2(0f,0f);
        PozadinaINTRO.SetActive(true);
        PozadinaINTRO.GetComponent<Animation>().Play("OsvetliPozadinu");
        

        PozadinaINTRO1.GetComponent<Renderer>().material.SetColor("_Color", color);
        PozadinaINTRO1.SetActive(true);
        PozadinaINTRO1.GetComponent<Animation>().Play("OsvetliPozadinu");

        
        yield return new WaitForSeconds(1f);
        
        // A skip before this point has already ended the intro, so the timer does not start again.
        timStart = !istekloVreme;
        timSt = Time.time;
    }

    public static bool prikazi_text = false;

    /// <summary>
    /// For idJezik other than 19, four captions from PrevodText run in sequence: 0.8 s wait, then
    /// per caption a 0.5 s fade in, a hold of 11 s (6 s for the third), and a 0.5 s fade out, about
    /// 43.8 s in total.
    /// </summary>
    IEnumerator PrikaziTekst() {
        Jezici.RemComInt = Jezici.idJezik;
        Jezici.RemCom = "Lokalizuj";
        
        TextPrevod.SetActive(false);
        yield return new WaitForSeconds(0.8f);
        if (Jezici.idJezik != 19) {
            for (int i = 0; i < 4; i++) {
                // The loop keeps all its waits even when the text is blank, so a skip does not end
                // this coroutine early.
                if (prikazi_text && !istekloVreme) {
                    storyTekst = PrevodText[i].text;
                } else {
                    storyTekst = string.Empty;
                }
                startTime = Time.time;

                while (Time.time - startTime < fadeTime) {
                    textStyle.normal.textColor = Color.Lerp(c_invis, c_vis, (Time.time - startTime) / fadeTime);
                    yield return new WaitForEndOfFrame();
                }

                color2.a = 1f;
                if (i == 2) {
                    yield return new WaitForSeconds(6f);
                } else {
                    yield return new WaitForSeconds(11f);
                }

                startTime = Time.time;

                while (Time.time - startTime < fadeTime) {
                    textStyle.normal.textColor = Color.Lerp(c_vis, c_invis, (Time.time - startTime) / fadeTime);
                    yield return new WaitForEndOfFrame();
                }
                
                color2.a = 0f;
            }
        } else {
            // For language 19 the TextPrevod object is shown for 17 seconds instead of the OnGUI
            // captions.
            TextPrevod.SetActive(true);
            yield return new WaitForSeconds(17f);
            TextPrevod.SetActive(false);
        }
    }

    /// <summary>
    /// Clears only the current caption; the next pass of PrikaziTekst's loop sets a new one.
    /// </summary>
    public void ObrisiTekst() {
        storyTekst = string.Empty;
    }

    /// <summary>
    /// Started only from Update, once the timer has run out or been forced past timEnd.
    /// </summary>
    IEnumerator PauzaPosleIntroa() {
        storyTekstN[0] = string.Empty;
        storyTekstN[1] = string.Empty;
        storyTekstN[2] = string.Empty;
        storyTekstN[3] = string.Empty;
        storyTekst = string.Empty;

        goDeoZida.SetActive(true);
        kamera.GetComponent<Animation>().Play("UdjiUVrata");

        SkipBtn.transform.localPosition = new Vector3(SkipBtn.transform.localPosition.x, SkipBtn.transform.localPosition.y, 21f);

        // Waits for the full "UdjiUVrata" clip plus 0.1 s, so the background darkens only after
        // the camera move ends.
        yield return new WaitForSeconds(kamera.GetComponent<Animation>()["UdjiUVrata"].length + 0.1f);

        Pozadina.GetComponent<Animation>().Play("ZatamniPozadinu");
        goVila.SetActive(false);
        za_naratora.Stop();
        
        double sTime = Time.realtimeSinceStartup;
        
        // Lowers the volume by 0.1 about every 0.1 s for two real-time seconds; from full volume,
        // about ten of these steps bring it to zero.
        while (Time.realtimeSinceStartup < sTime + 2) {
            yield return new WaitForSeconds(0.1f);
            if (za_intro.volume > 0) {
                za_intro.volume -= 0.1f;
            }
        }

        PozadinaINTRO.SetActive(false);
        PozadinaINTRO1.SetActive(false);
        PocetakPlay.SetActive(false);
        goDeoZida.SetActive(false);
        Pozadina.SetActive(true);
        goRecepti.GetComponent<Animation>().Play("OsvetliRecepte");
        Pozadina.GetComponent<Animation>().Play("OsvetliPozadinu");
        za_intro.Stop();
        // Set last, after the intro objects are hidden and the main background and recipes have
        // started lighting up.
        GUIBtn.RemCom = "PlayAgain";
    }

    /// <summary>
    /// Start calls this with 0.7 s, so the skip button is placed and shown shortly after the intro
    /// begins.
    /// </summary>
    IEnumerator PauzaSkip(float sec) {
        yield return new WaitForSeconds(sec);
        CrtajSkip();
    }

    void CrtajSkip() {
        // Projects the button's renderer bounds to screen space only to measure its size in
        // pixels.
        Vector3 leftBottom = kamera.WorldToScreenPoint(new Vector3(SkipBtn.transform.GetComponent<Renderer>().bounds.min.x, SkipBtn.transform.GetComponent<Renderer>().bounds.max.y, 0f));
        Vector3 rightTop = kamera.WorldToScreenPoint(new Vector3(SkipBtn.transform.GetComponent<Renderer>().bounds.max.x, SkipBtn.transform.GetComponent<Renderer>().bounds.min.y, 0f));

        Rect rect = new Rect(leftBottom.x, Screen.height - leftBottom.y, rightTop.x - leftBottom.x, leftBottom.y - rightTop.y);

        // Screen y starts at the bottom, so for a button 100×40 px the centre lands at
        // (Screen.width − 55, 25): bottom right with a 5 px margin.
        Vector3 za_pos = new Vector3(Screen.width - (rect.width / 2f + 5f), rect.height / 2f + 5f , 0f);
        Vector3 worldPosition = kamera.ScreenToWorldPoint(za_pos);

        // Keeps the button's own depth and takes only x and y from the converted point.
        worldPosition.z = SkipBtn.transform.position.z;
        SkipBtn.transform.position = new Vector3(worldPosition.x, worldPosition.y, worldPosition.z);
        
        SkipBtn.SetActive(true);
    }

    void OnGUI() {
        
        // The label starts at 10% of the width and 70% of the height. Its 90% height runs past the
        // bottom edge, so wrapped text shows only in the lower 30% of the screen.
        rect.x = Screen.width * 0.1f;
        rect.y = Screen.height * 0.7f;
        rect.width = Screen.width * 0.8f;
        rect.height = Screen.height * 0.9f;
        
        GUI.Label(rect, storyTekst, textStyle);
    }

    IEnumerator GJ_consumables() {
        // Calls a Java method named GJ_consumables, with an empty string, on the current Android
        // activity reached through UnityPlayer.currentActivity.
        using (AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer")) {
            using (AndroidJavaObject obj_Activity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
                obj_Activity.Call("GJ_consumables", string.Empty);
        }
        yield return null;
    }

    bool mustSkip = false;

    /// <summary>
    /// Start runs this only when Screen.width is below 1. After one second Update treats it as a
    /// press on the skip button, with no click or raycast hit needed.
    /// </summary>
    IEnumerator ieMustSkip() {
        yield return new WaitForSeconds(1f);
        mustSkip = true;
    }

    void Awake() {
        PozadinaINTRO.transform.GetComponent<Renderer>().material.mainTextureScale = new Vector2(0.25f,1f);
        PozadinaINTRO.transform.GetComponent<Renderer>().material.mainTextureOffset = new Vector2(0f,0f);
    }

    // Use this for initialization
    void Start() {
        PozadinaINTRO.transform.GetComponent<Renderer>().material.mainTextureScale = new Vector2(0.25f,1f);
        PozadinaINTRO.transform.GetComponent<Renderer>().material.mainTextureOffset = new Vector2(0f,0f);
        PlanePocetak.SetActive(true);
        prikazi_text = true;
        mustSkip = false;

		if (Screen.width < 1) {
			StartCoroutine(ieMustSkip());
		}

        SkipBtn.transform.GetChild(0).gameObject.SetActive(true);
        Menu.SetActive(false);

        storyTekstN = new string[4];
        storyTekst = string.Empty;

        timEnd = 40f;

        StartCoroutine(PauzaPreIntroa());
        StartCoroutine(PauzaSkip(0.7f));
        StartCoroutine(PrikaziTekst());

        sirina = Screen.width;
        visina = Screen.height;

        textStyle.fontSize = 22;
        // The checks run in order and later ones override earlier ones: width 800 gives 22, 1366
        // gives 32, 1920 gives 48, and 480 gives 14.
        if (sirina >= 1280) {
            textStyle.fontSize = 32;
        }
        if (sirina >= 1920) {
            textStyle.fontSize = 48;
        }
        if (sirina < 490) {
            textStyle.fontSize = 14;
        }

        textStyle.normal.textColor = new Color(0.988f, 0.847f, 0.486f, 1f);
        textStyle.wordWrap = true;

        color2 = new Color(0.988f, 0.847f, 0.486f, 1f);

        c_invis = color2;
        c_vis = color2;
        c_invis.a = 0f;
    }

    public GameObject PlanePocetak; 

    void Update() {
        // With mustSkip the raycast may miss, leaving hit at its default with a null transform, so
        // only the mustSkip half of the conditions lets the skip run.
        if (Input.GetMouseButtonDown(0) || mustSkip) {
            Ray ray = kamera.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;
            
            if (Physics.Raycast(ray, out hit) || mustSkip == true) {
                if ((hit.transform == SkipBtn.transform) || mustSkip == true) {
                    za_naratora.Stop();
                    mustSkip = false;
                    // Pushing timSt 100 seconds into the past makes timTr exceed timEnd (40) on
                    // this same frame, so the normal end-of-intro path in Update runs instead of a
                    // separate skip path, even before PauzaPreIntroa has started the timer.
                    timStart = true;
                    timSt = Time.time - 100f;
                    startTime = -100f;
                    storyTekstN[0] = string.Empty;
                    storyTekstN[1] = string.Empty;
                    storyTekstN[2] = string.Empty;
                    storyTekstN[3] = string.Empty;
                    storyTekst = string.Empty;
                    TextPrevod.SetActive(false);

                    PlanePocetak.SetActive(false);
                }
                // Checked separately from the skip: a click on PlanePocetak hides it, shows a
                // banner through AD_tools and sends "Preskoci" to the camera.
                if (hit.transform == PlanePocetak.transform) {
                    Debug.Log("PlanePocetak2");
                    PozadinaINTRO.transform.GetComponent<Renderer>().material.mainTextureScale = new Vector2(0.25f, 1f);

                    PlanePocetak.SetActive(false);
					Debug.Log("Prikazi banner PlanePocetak2");
					AD_tools.ShowBanner();

                    kamera.SendMessage("Preskoci");
                }
            }
        }

        timTr = Time.time - timSt;
        // timStart is set after PauzaPreIntroa's one-second wait, so the scroll and the 40-second
        // timer begin after that delay; a skip sets it at once.
        if (timStart){
            if (timTr >= timEnd) {
                if (!istekloVreme) {
                    PozadinaINTRO.transform.GetComponent<Renderer>().material.mainTextureScale = new Vector2(0.25f, 1f);
                    istekloVreme = true;
                    timStart = false;
                    StartCoroutine(PauzaPosleIntroa());
                }
            } else {
                // The offset goes from 0 to 0.75 over 40 s, so with scale 0.25 the first plane
                // ends on the last quarter of its texture. For example, timTr 20 gives 0.375.
                float ost = (timTr / timEnd);
                ost = ost * 0.75f;
                PozadinaINTRO.transform.GetComponent<Renderer>().material.mainTextureScale = new Vector2(0.25f, 1f);
                PozadinaINTRO.transform.GetComponent<Renderer>().material.mainTextureOffset = new Vector2(ost, 0f);
                // The second plane scrolls twice as fast and wraps once. For example, at timTr 30,
                // ost is 0.5625 and x2 is 1.125, which becomes 0.125; the wrap starts after about
                // 26.7 s.
                float x2 = ost * 2;
                if (x2 > 1) {
                    x2--;
                }
                PozadinaINTRO1.transform.GetComponent<Renderer>().material.mainTextureScale = new Vector2(0.25f, 1f);
                PozadinaINTRO1.transform.GetComponent<Renderer>().material.mainTextureOffset = new Vector2(x2, 0f);
            
            }
        } else {
            // Before the delayed start, and after the intro ends, elapsed time is held at zero.
            timTr = 0f;
        }
    }
}
