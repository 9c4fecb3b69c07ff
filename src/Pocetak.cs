/*
 * Runs a timed intro scene: Start darkens the background and launches two parallel coroutines,
 * PojaviVilu for background, cameras and the final splash, UbrzajVilu for the leaf and rain
 * animations. Update raycasts each left click against the play button and a plane. Jezici.deo_igre
 * is 0 during the intro and 1 once the splash appears; clicking the plane while it is 0 sets
 * Time.timeScale to 100 so the scaled waits finish quickly, and PojaviVilu restores it to 1.
 */
using UnityEngine;
using System.Collections;

public class Pocetak : MonoBehaviour 
{
	public Camera kamera;
	public Camera CameraCrna;
	public AudioSource za_intro;
	public AudioSource za_naratora;
	public GameObject PlayBtn;
	public GameObject PocetakPlay;
	public GameObject PozadinaINTRO;
	public GameObject PozadinaINTRO1;
	public GameObject SkipBtn;
	public GameObject goVila;
	public GameObject goVilaList;
	public GameObject goList;
	public GameObject goVilaSama;
	public GameObject goKrila;
	public GameObject goVilaKisa;
	/// <summary>
	/// Opaque black, filled in Start and applied to PocetakPlay so the background begins dark.
	/// </summary>
	private Color colorCrno;
    public GameObject PlanePocetak;

	void Start() 
	{
		PozadinaINTRO.transform.GetComponent<Renderer> ().material.mainTextureScale = new Vector2(0.25f, 0f);
		PozadinaINTRO.transform.GetComponent<Renderer> ().material.mainTextureOffset = new Vector2(0, 0);
		AD_tools.HideBanner ();
		PlayerPrefs.SetInt ("cb_jednom", 0);
		Jezici.deo_igre = 0;	
		colorCrno.a = 1;
		colorCrno.r = 0;
		colorCrno.g = 0;
		colorCrno.b = 0;
		PocetakPlay.GetComponent<Renderer> ().material.SetColor ("_Color", colorCrno);
		PocetakPlay.SetActive (true);
		Color temp = goList.GetComponent<Renderer> ().material.color;
		temp.a = 0;
		goList.GetComponent<Renderer> ().material.SetColor ("_Color", temp);
		goVilaList.GetComponent<Animation> ().Play ("ListicVila");
        // Both coroutines run at once from here, and their waits use scaled time, so their timing
        // relative to each other comes only from the delays inside them.
        StartCoroutine (UbrzajVilu());
		StartCoroutine (PojaviVilu());
        PlanePocetak.SetActive(true);
    }

	IEnumerator PojaviVilu()
	{
		Debug.Log ("PojaviVilu");
		PozadinaINTRO.transform.GetComponent<Renderer> ().material.mainTextureScale = new Vector2(0.25f, 0);
		PozadinaINTRO.transform.GetComponent<Renderer> ().material.mainTextureOffset = new Vector2(0, 0);
		// With no skip, the Splash texture and play button appear after 7.7 + 6 + 1 + 0.1 = 14.8
		// seconds; skipped at once, the first 14.7 seconds take about 0.15 real seconds at 100x.
		yield return new WaitForSeconds (7.7f);
		PocetakPlay.GetComponent<Animation>().Play("OsvetliPozadinu");
		PocetakPlay.GetComponent<ParticleSystem> ().Play ();
		goVilaSama.SetActive (false);
		yield return new WaitForSeconds (6f);
		PocetakPlay.GetComponent<Animation>().Play("ZatamniPozadinu");
		goList.GetComponent<Animation> ().Play ("ZatamniList");
		yield return new WaitForSeconds (1f);
        goList.SetActive(false);
        // Switches back to the main camera and normal speed, undoing what a plane click during the
        // intro set.
        kamera.enabled = true;
        CameraCrna.enabled = false;
        Time.timeScale = 1.0f;
        yield return new WaitForSeconds (0.1f);
		Texture tempDrugaScena = Resources.Load("Splash") as Texture;
		PocetakPlay.GetComponent<Animation>().Play("OsvetliPozadinu");
		PocetakPlay.GetComponent<Renderer> ().material.mainTexture = tempDrugaScena;
		PlayBtn.SetActive(true);
		// Marks the intro as finished, so later plane clicks no longer change cameras or time
		// scale.
		Jezici.deo_igre = 1;
	}

	IEnumerator UbrzajVilu()
	{
        // The leaf fades in 5.4 seconds after start, while PojaviVilu is still in its first wait.
        yield return new WaitForSeconds(5.4f);
        goList.SetActive(true);
        goList.GetComponent<Animation>().Play("OsvetliList");
        goList.GetComponent<Animation>()["OsvetliList"].speed = 1.0f;
        // Waits one full OsvetliList clip length before hiding goVilaList.
        yield return new WaitForSeconds(goList.GetComponent<Animation>()["OsvetliList"].length);
        goVilaList.SetActive(false);
        yield return new WaitForSeconds(0.3f);
        goVilaKisa.SetActive(true);
		goVilaKisa.GetComponent<Animation> ().Play ("VilaKisa");
		// Keeps the rain object shown two seconds past the end of its clip.
		yield return new WaitForSeconds (goVilaKisa.GetComponent<Animation> () ["VilaKisa"].length + 2f);
		goVilaKisa.SetActive (false);
	}

	IEnumerator AnimacijaIntro()
	{
		PozadinaINTRO.transform.GetComponent<Renderer> ().material.mainTextureScale = new Vector2(0.25f, 1);
		PozadinaINTRO.transform.GetComponent<Renderer> ().material.mainTextureOffset = new Vector2(0, 0);
		yield return new WaitForSeconds(0.2f);
		PlayBtn.SetActive(true);
	}

	IEnumerator PauzaPoslaPlay()
	{
		// Started by the play-button click: darkens the background, then after that clip and 0.2
		// seconds shows goVila with its child's GoreDole animation and the skip button, and hides
		// PocetakPlay.
		yield return new WaitForSeconds (0.3f);
		PozadinaINTRO.transform.GetComponent<Renderer> ().material.mainTextureScale = new Vector2(0.1f, 1);
		PocetakPlay.GetComponent<Animation>().Play("ZatamniPozadinu");
		yield return new WaitForSeconds(PocetakPlay.GetComponent<Animation>()["ZatamniPozadinu"].length);
		PocetakPlay.GetComponent<Animation>().Play("zatamni");
		double sTime = Time.realtimeSinceStartup;
		yield return new WaitForSeconds (0.2f);
		PozadinaINTRO.transform.GetComponent<Renderer> ().material.mainTextureScale = new Vector2(0.1f, 1);
		goVila.SetActive (true);
		goVila.transform.GetChild (0).gameObject.GetComponent<Animation> ().Play ("GoreDole");
		SkipBtn.SetActive (true);
		PocetakPlay.SetActive(false);	
	}

	void Update () 
	{
		if (Input.GetMouseButtonDown (0)) 
		{
			
			Ray ray = kamera.ScreenPointToRay (Input.mousePosition);
			RaycastHit hit;
			if(Physics.Raycast(ray,out hit))
			{
				if(hit.transform == PlayBtn.transform)
				{
					PlayBtn.SetActive(false);
					// Lowers the intro music by 0.9 only when it is above 0.9, e.g. 1.0 becomes
					// 0.1 while 0.8 is left as is.
					if (za_intro.volume > 0.9f) 
					{
						za_intro.volume = (za_intro.volume - 0.9f);
					}
					za_naratora.Play ();
					PozadinaINTRO.transform.GetComponent<Renderer> ().material.mainTextureScale = new Vector2(0.25f, 0f);
					StartCoroutine (PauzaPoslaPlay());
					PozadinaINTRO.transform.GetComponent<Renderer> ().material.mainTextureScale = new Vector2(0.25f, 0f);
                    PlanePocetak.transform.localPosition = new Vector3(4, -10f, +16.9f);
                    PozadinaINTRO.transform.GetComponent<Renderer>().material.mainTextureScale = new Vector2(0.25f, 0f);

                }
                if (hit.transform == PlanePocetak.transform)
                {
                    PozadinaINTRO.transform.GetComponent<Renderer>().material.mainTextureScale = new Vector2(0.25f, 0f);
                    PozadinaINTRO1.transform.GetComponent<Renderer>().material.mainTextureOffset = new Vector2(0.25f, 0f);
                    Debug.Log("PlanePocetak1");
                    // A plane click skips only while deo_igre is 0: it turns on the black camera,
                    // turns off the main one and runs time 100 times faster.
                    if (Jezici.deo_igre==0)
                    {
                        GUIBtn.flGui = true;
                        CameraCrna.enabled = true;
                        kamera.enabled = false;
                        Time.timeScale = 100f;
                    }

                }
            }
		}
		
	}
}
