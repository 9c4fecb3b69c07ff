/*
 * Runs the in-game overlay of a Unity scene. A top-right IMGUI button opens a 3D menu panel whose
 * pieces are hit-tested by raycast: sound, pause, restart, scene reload, language flags and a web
 * page. Escape opens an exit dialog. Other scripts send commands through the static RemCom string,
 * with RemComInt as its argument; Update reads a command, clears it and acts, so each posted
 * command runs once. Preskoci is the shared path that ends the intro and resets the scene objects.
 * Time.timeScale and AudioListener.volume hold the shared pause state.
 */
using System.Collections;
using UnityEngine;

public class GUIBtn : MonoBehaviour
{
	public AudioSource backgroundMusic;
	public AudioSource za_naratora;
	/// <summary>
	/// Background clips chosen by RemComInt through the "zameniMuziku" command; the switch in
	/// Update reads indices 0 to 6, so the array needs seven entries.
	/// </summary>
	public AudioClip[] Muzika;
	public Camera kamera;
	/// <summary>
	/// Menu panel pieces by index as Update handles them: 0 sound, 1 start again, 3 pause, 4 reload
	/// scene, 5 languages, 6 web page; index 2 gets no handler here.
	/// </summary>
	public GameObject[] MenuPloca;
	public GameObject goMenuPloca;
	public GameObject goMenuZastave;
	public GameObject MenuZastave;
	public GameObject goRecepti;
	/// <summary>
	/// Language flag colliders; the click loop in Update reads indices 0 to 24, so this needs at
	/// least 25 entries, and the matching index is passed to Jezici.SnimiJezik.
	/// </summary>
	public GameObject[] CollZastave;
	
	public Texture2D soundOntex;
	public Texture2D soundOfftex;
	public Texture2D exit;
	public Texture2D sA;
	public Texture2D reload;
	public Texture2D pausePlay;
	public Texture2D pauseStop;
	public Texture menu;
	public Texture menuPlay;
	public TextMesh ExitText;
	public TextMesh ReloadText;
	public TextMesh StartAgainText;
	
	/// <summary>
	/// True while the menu panel is open; OnGUI shows or hides the panel only when this differs
	/// from f_showMoreGui.
	/// </summary>
	public static bool showMoreGui;
	/// <summary>
	/// Last showMoreGui value OnGUI applied; Start sets it to the opposite so the first OnGUI pass
	/// applies the closed state.
	/// </summary>
	private bool f_showMoreGui;
	private bool showMoreJezik;
	private bool sysPAUSED;
	private Texture tmptex;
	
	/// <summary>
	/// Argument for RemCom; read only by the "zameniMuziku" command to pick a clip.
	/// </summary>
	public static int RemComInt = 0;
	public static string RemCom = string.Empty;
	/// <summary>
	/// Gates every OnGUI button; stays false until PrikaziMeni's 15 seconds pass or Preskoci runs.
	/// </summary>
	public static bool flGui;

	private bool soundOn = true;
	private bool pauseOn = true;
	public AudioSource za_intro;
	public bool f_playAgain;
	public GameObject goVilaIntro;
	public GameObject goVila;
	public GameObject SkipBtn;
	public GameObject PlayBtn;
	public GameObject PocetakPlay;
	public GameObject goList;
	public GameObject BackgroundINTRO;
	public GameObject BackgroundINTRO1;
	public GameObject Background;
	public GameObject DugmeRecepti;
	public GameObject Torta;
	public GameObject PolicaDesna;
	public GameObject PolicaLeva;
	public GameObject MenuZadnji;
	public GameObject goDeoZida;
	public GameObject goVilaText;
	public GameObject goPlayAgainVestica;
	public GameObject goMenu2;
	private float sirina;
	private float visina;
	public GameObject StrelicePrazno;
	public GameObject StreliceMove;
	public GameObject StreliceTarget;
	public GameObject goParticleSystem;
	public GameObject Vestica;
	public GameObject OblakZvezdicaTorta;
	public GameObject GetJarTraka;
	public GameObject GetJarKovceg;
	public GameObject goParticleKovceg;
	public GameObject GetJarVila;
	public GameObject GetJarZvezdice;
	public GameObject GetJarRecepti;
	public GameObject Tajmer;
	public GameObject Prazno;
	public GameObject Rerna;
	public GameObject VilaAnimacija;
	/// <summary>
	/// Side of the square menu button in pixels, set once in Start from the screen width.
	/// </summary>
	private float x;
	private float y;
	/// <summary>
	/// Launch counter read from and written to PlayerPrefs in Preskoci.
	/// </summary>
	private int paljenje;
	public GameObject PlanePocetak;

	public GameObject MenuExit;
	public GameObject Recetp5;
	public GameObject INTRO;

	private GUIStyle textStyle = new GUIStyle();

	/// <summary>
	/// Waits 0.01 s, then, on device only, calls the Java method "Dogadjaj" on the current Android
	/// activity with both strings; in the editor it does nothing.
	/// </summary>
	static IEnumerator Dogadjaj(string dog, string dog2)
	{
        yield return new WaitForSeconds(0.01f);

		if(!(Application.isEditor))
		{
			using(AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			{
				using (AndroidJavaObject obj_Activity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
				{
					obj_Activity.Call ("Dogadjaj", dog, dog2);
				}
			}
		}
	}
	
	/// <summary>
	/// The 0.2 s delay lets the language menu close before the start plane comes back.
	/// </summary>
	IEnumerator UpaliPlanePocetak()
	{
		yield return new WaitForSeconds(0.2f);
		
		PlanePocetak.SetActive(true);
	}
	
	IEnumerator PrikaziPlayBtn()
	{
		Debug.Log ("UlazPlayBtn");
        // Waits until 0.2 s before the ZoomOut clip ends, so the play button appears just as the
        // zoom-out finishes.
        yield return new WaitForSeconds(kamera.GetComponent<Animation>()["ZoomOut"].length - 0.2f);

		// An x scale of 0.25 shows only a quarter of the intro texture's width.
		INTRO.transform.GetComponent<Renderer>().material.mainTextureScale = new Vector2 (0.25f, 1);
		PlayBtn.SetActive(true);
		Debug.Log ("PoslePlayBtn");
	}
	
	IEnumerator PrikaziMeni()
	{
		yield return new WaitForSeconds(15);
		
		flGui = true;
	}
	
	IEnumerator Pauziraj()
	{
		// WaitForSeconds runs on scaled time, so callers must set timeScale to 1 first; otherwise
		// this wait would never end.
		yield return new WaitForSeconds(0.1f);
		
		sysPAUSED = true;
		Time.timeScale = 0;
		AudioListener.volume = 0;	
	}
	
	IEnumerator Izadji()
	{
		yield return new WaitForSeconds(1f);
		Application.Quit ();
	}
	
	void Start()
	{
		// Native calls below run only outside the editor.
		StartCoroutine(PrekiniReklame());
		Jezici.UpdateJezika ();
		// Hands the current language id and the "Lokalizuj" command to Jezici through its static
		// fields.
		Jezici.RemComInt = Jezici.idJezik;
		Jezici.RemCom = "Lokalizuj";

		// Integer division before the float conversion: a 1280-pixel-wide screen gives 1280/11 =
		// 116, so the button is a 116 by 116 square at x = 1164.
		x = Screen.width/ 11;
		y = x;
		flGui = false;
		showMoreGui = false;
		// Opposite values force OnGUI's change check to fire once, on the first frame flGui is
		// true.
		f_showMoreGui = !showMoreGui;
		StartCoroutine(PrikaziMeni());

		sirina = Screen.width;
        visina = Screen.height;
		if (sirina > 1280)
		{
			textStyle.fontSize = 16;
		}
		else
		{
			textStyle.fontSize = 16;
		}
		       
        textStyle.normal.textColor = Color.white;
		
		textStyle.wordWrap = true;
		textStyle.alignment = TextAnchor.MiddleCenter;
		AD_tools.HideBanner();


	}
	
	IEnumerator Oceni()
	{
		if(!(Application.isEditor))
		{
			using(AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			{
				using (AndroidJavaObject obj_Activity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
				{
					obj_Activity.Call ("OceniIgricu");
				}
			}
			yield return null;
		}
	}
	
	IEnumerator PrekiniReklame()
	{	
		if(!(Application.isEditor))
		{
			using(AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			{
				using (AndroidJavaObject obj_Activity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
				{
					obj_Activity.Call ("PrekiniReklame");
				}
			}
			yield return null;
		}
	}
	
	IEnumerator IEUpaliBaner()
	{	
        // Waits for the ZoomIn clip to finish plus 0.1 s before showing the banner.
        yield return new WaitForSeconds(kamera.GetComponent<Animation>()["ZoomIn"].length + 0.1f);

        Debug.Log("Prikazi baner");
		AD_tools.ShowBanner();
	}
	
	void Preskoci()
	{
		// Ends the intro and puts the scene into its playing state. Called from Escape, the
		// "PlayAgain" command and the restart button, so it must be able to run again on an
		// already-playing scene.
		TouchTorta.RemCom = "undoAll";
		StartCoroutine(Dogadjaj("2",""));
		flGui = true;
		DugmeRecepti.SetActive(false);
		
		PlayBtn.SetActive(false);

		// Speed is set to 1 so ZoomIn plays forward at normal rate.
		kamera.GetComponent<Animation>()["ZoomIn"].speed = 1;
		kamera.GetComponent<Animation>().Play("ZoomIn");
		AD_tools.ShowBanner();
		
		Jezici.deo_igre = 3;
			Debug.Log("deo_igre=3");
		
		// A missing key counts as the first launch. The stored value is always one more than the
		// value read, so the calls go 1, 2, 3, and so on. The third call reads 3 and asks for a
		// rating, as do calls 7, 12, 20 and 100.
		if(PlayerPrefs.HasKey("paljenje"))
		{
			paljenje = PlayerPrefs.GetInt("paljenje");
		}
		else
		{
			paljenje = 1;
		}
		
		PlayerPrefs.SetInt("paljenje",paljenje+1);
		
		if (paljenje == 3 || paljenje == 7 || paljenje == 12 || paljenje == 20 ||paljenje == 100)
		{
			StartCoroutine(Oceni());
		}
		else
		{
		}
		
		goRecepti.SetActive(true);
		SkipBtn.SetActive(false);
		backgroundMusic.Play ();
		goVilaIntro.SetActive(false);
		goVila.SetActive(false);
		SkipBtn.SetActive(false);
		PocetakPlay.SetActive(false);
		goList.SetActive(false);
		BackgroundINTRO.SetActive(false);
		BackgroundINTRO1.SetActive(false);	
		goDeoZida.SetActive(false);
		
		
		
		za_intro.Stop ();
		Background.SetActive (true);
		PolicaDesna.SetActive (false);
		PolicaLeva.SetActive (false);
		MenuZadnji.SetActive(false);
		
		goVilaText.SetActive(false);
		goMenu2.SetActive(false);
		za_naratora.Stop ();
		// Posts the "PlayAgain" command to Kuhinja through its static field.
		Kuhinja.RemCom = "PlayAgain";
		StrelicePrazno.SetActive (false);
		StreliceTarget.SetActive (false);
		StreliceMove.SetActive (false);
		goPlayAgainVestica.SetActive (false);
		OblakZvezdicaTorta.SetActive (false);
		
		goParticleSystem.SetActive (false);
		GetJarTraka.SetActive (false);
		GetJarKovceg.SetActive (false);
		goParticleKovceg.SetActive (false);
		GetJarVila.SetActive (false);
		GetJarZvezdice.SetActive (false);
		GetJarRecepti.SetActive (false);
		Tajmer.SetActive (false);
		Prazno.SetActive (false);
		Rerna.SetActive (false);
		VilaAnimacija.SetActive (false);
		
		Jezici.UslovOtkljucavanja((Kuhinja.PromeniTortu-1),1,0,false);
		PlanePocetak.SetActive(false);
	}
	
	void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			// Exact size checks pick the exit dialog layout: a small, close layout when zoomed to
			// 3.5 with recipes showing, and a large one at 25. The Recetp5 collider is turned off
			// while the small dialog sits over it.
			if (kamera.orthographicSize == 3.5f && goRecepti.activeSelf == true)
			{
				Debug.Log("Skaliranje kad je zumirano");
				Recetp5.GetComponent<BoxCollider>().enabled = false;
				MenuExit.transform.localPosition = new Vector3(4.18f, 5.95f, 16.2f);
				MenuExit.transform.localScale = new Vector3(0.3f, 1f, 0.3f);
			}
			else if (kamera.orthographicSize == 25f)
			{
				Recetp5.GetComponent<BoxCollider>().enabled = true;
				MenuExit.transform.localPosition = new Vector3(4.93f, 4.75f, 14.2f);
				MenuExit.transform.localScale = new Vector3(2f, 1f, 2f);
			}
			
			// Escape toggles the exit dialog when it is open or recipes are showing. If the menu
			// panel is open, it is closed first. Otherwise Escape skips the intro.
			if (MenuExit.activeSelf == true)
			{
				Recetp5.GetComponent<BoxCollider>().enabled = true;
				MenuExit.SetActive(false);
			}
			else if (goRecepti.activeSelf == true)
			{
				if (goMenuPloca.activeSelf == false)
				{
					MenuExit.SetActive(true);
				}
				else
				{
					goMenuPloca.SetActive(false);
					MenuExit.SetActive(true);
				}
			}
			else
			{
				Preskoci();
			}
		}
	
		// Command is cleared before use so it runs once; a RemComInt outside 0 to 6 leaves the
		// music unchanged.
		if (RemCom.Equals("zameniMuziku"))
		{
			RemCom = string.Empty;
			Debug.Log("Muzika.clip");
			
			switch (RemComInt)
			{
			case 0:
				backgroundMusic.clip = Muzika[0];
				backgroundMusic.Play();
				break;
			case 1:
				backgroundMusic.clip = Muzika[1];
				backgroundMusic.Play();
				break;
			case 2:
				backgroundMusic.clip = Muzika[2];
				backgroundMusic.Play();
				break;
			case 3:
				backgroundMusic.clip = Muzika[3];
				backgroundMusic.Play();
				break;
			case 4:
				backgroundMusic.clip = Muzika[4];
				backgroundMusic.Play();
				break;
			case 5:
				backgroundMusic.clip = Muzika[5];
				backgroundMusic.Play();
				break;
			case 6:
				backgroundMusic.clip = Muzika[6];
				backgroundMusic.Play();
				break;
			}
		}
		
		if (RemCom.Equals("zoomIn"))
		{
			RemCom = string.Empty;
			Debug.Log("Prikazi baner");
			AD_tools.ShowBanner();
			kamera.GetComponent<Animation>().Play("ZoomIn");
			goRecepti.SetActive(true);
			SkipBtn.SetActive(false);
		}
		
		
		if (RemCom.Equals("PlayAgain"))
		{
			RemCom = string.Empty;
			Preskoci();
			Debug.Log("NE PRIKAZI BANER PlayAgain");
		}
		
		if (Input.GetMouseButtonDown(0))
		{
			Ray ray = kamera.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			// Flag clicks count only while the language menu is open; child 0 of MenuZastave acts
			// as its close button. Both paths restore time, and volume if sound is on.
			if (Physics.Raycast (ray, out hit) && showMoreJezik == true)
			{

				if (hit.transform == MenuZastave.transform.GetChild(0))
				{
					MenuZastave.SetActive(false);
					showMoreJezik = false;
					Time.timeScale = 1;
					if(soundOn) AudioListener.volume = 0.9f;
					
					StartCoroutine(UpaliPlanePocetak());
				}
				
				for (int i = 0; i < 25; i++)
				{
					if (hit.transform == CollZastave[i].transform)
					{
						Debug.Log ("Jezick: "+ i);
						MenuZastave.SetActive(false);
						Jezici.SnimiJezik(i);
						showMoreJezik = false;
						Time.timeScale = 1;
						if(soundOn) AudioListener.volume = 0.9f;
						
						StartCoroutine(UpaliPlanePocetak());
					}
				}
			}
			
			// Exit dialog buttons are matched by child name under MenuExit.
			if (hit.transform == MenuExit.transform.Find("YesExit"))
			{
				Debug.Log("Izadji!");
				Application.Quit ();
			}
			
			if (hit.transform == MenuExit.transform.Find("NoExit"))
			{
				MenuExit.SetActive(false);
				Recetp5.GetComponent<BoxCollider>().enabled = true;
			}
		}
		
		if (showMoreGui)
		{
			if (Input.GetMouseButtonDown(0))
			{
				Ray ray = kamera.ScreenPointToRay(Input.mousePosition);
				RaycastHit hit;
				if (Physics.Raycast (ray, out hit))
				{
				
					// Each panel hit closes the panel by clearing showMoreGui, except the web page
					// button; OnGUI then hides the panel on its next pass.
					if (hit.transform == MenuPloca[5].transform)
					{
						showMoreJezik = true;
						showMoreGui = false;
						goMenuPloca.SetActive(false);
						MenuZastave.SetActive(true);
						Debug.Log ("MenuZastave");
					}
					
					if (hit.transform == MenuPloca[3].transform)
					{
						showMoreGui = false;
						// Resuming restores time and volume at once. Pausing first restores
						// timeScale to 1, because opening the menu set it to 0 and Pauziraj's wait
						// would otherwise never finish; 0.1 s later it freezes time and sound.
						if(sysPAUSED)
						{
							MenuPloca[3].GetComponent<Renderer>().material.mainTexture = pauseStop;
	                        sysPAUSED = false;
							Time.timeScale = 1;
							if(soundOn) AudioListener.volume = 0.9f;
						}
						else
						{
							MenuPloca[3].GetComponent<Renderer>().material.mainTexture = pausePlay;
							Time.timeScale = 1;
							StartCoroutine(Pauziraj());
						}
					}
					if (hit.transform == MenuPloca[1].transform)
					{
						Time.timeScale = 1;
						if(soundOn) AudioListener.volume = 0.9f;
						showMoreGui = false;	
						AD_tools.HideBanner();
						// Restart goes through the command string, so Preskoci runs on the next
						// Update pass, not this one.
						RemCom = "PlayAgain";	
						Debug.Log ("GUI Start again");
						Kuhinja.TrenutnaA = 0;
						Kuhinja.DeloviNaS = 0;
					}		
					if (hit.transform == MenuPloca[4].transform)	
					{
						Time.timeScale = 1;
						AudioListener.volume = 0.9f;
						StartCoroutine(Dogadjaj("3",""));
						TouchTorta.RemCom = "reload";
						AD_tools.HideBanner();
						// Reloads the "Kuhinja" scene after posting the "reload" command to
						// TouchTorta and sending event "3".
						Application.LoadLevel("Kuhinja");
						Kuhinja.TrenutnaA = 0;
						Kuhinja.DeloviNaS = 0;
					}
					
					if (hit.transform == MenuPloca[0].transform)
					{
						// Sound toggle swaps the button texture; 0.9 is the volume used everywhere
						// sound is turned back on.
						if (soundOn)
						{
							AudioListener.volume = 0;
							MenuPloca[0].GetComponent<Renderer>().material.mainTexture = soundOfftex;
							soundOn = false;
							showMoreGui = false;
                            Time.timeScale = 1;
                        }
						else
						{
							AudioListener.volume = 0.9f;
							MenuPloca[0].GetComponent<Renderer>().material.mainTexture = soundOntex;
							soundOn = true;
							showMoreGui = false;
                            Time.timeScale = 1;
                        }
					}
					if (hit.transform == MenuPloca[6].transform)
					{
						// Opens a web page in the system browser.
						Application.OpenURL("https://privacy.example/privacy-policy/");
					}
				}
			}
		}
		
		if(showMoreGui==true)
		{
			// While the menu is open, the intro text flag is cleared once and an active skip
			// button is told to erase its text. While the menu is closed, the flag is set back to
			// true every frame.
			if (Intro.prikazi_text == true)
			{
				Intro.prikazi_text = false;
				
				if (SkipBtn.active == true)
				{
					SkipBtn.SendMessage("ObrisiTekst");
				}
			}
		}
		else
		{
			Intro.prikazi_text = true;
		}
	}
	
	void OnGUI()
	{
		if (flGui)
		{
			if (Jezici.deo_igre == 3)
			{
				PlanePocetak.SetActive(false);
			}
			
			// Applies panel visibility only on a change of showMoreGui. On closing, the start
			// plane returns unless the language menu took over.
			if(showMoreGui != f_showMoreGui)
			{
				if (showMoreGui)
				{
					MenuPloca[0].transform.parent.gameObject.SetActive(true);
					PlanePocetak.SetActive(false);
				}
				else
				{
					MenuPloca[0].transform.parent.gameObject.SetActive(false);
					
					if (!showMoreJezik)
					{
						PlanePocetak.SetActive(true);
					}
					else
					{
						PlanePocetak.SetActive(false);
					}
				}
				f_showMoreGui = showMoreGui;
			}
			
			// The menu button toggles the panel, closes the language menu and freezes or restores
			// time and sound together.
			if (GUI.Button(new Rect(Screen.width-x,0,x,y), menu, textStyle))
			{
				showMoreGui = !showMoreGui;
				showMoreJezik = false;
				MenuZastave.SetActive(false);
				if (showMoreGui)
				{
					Time.timeScale = 0;
					AudioListener.volume = 0;
				}
				else
				{
					Time.timeScale = 1;
					if(soundOn)
					{
						AudioListener.volume = 0.9f;
					}
				}
				
				// Panel and flag placement follows the camera's orthographic size. Sizes other
				// than 3.5, 4, 5, 15, 16, 24 and 25 keep the previous placement.
				if (kamera.orthographicSize == 3.5f)
				{
					goMenuPloca.transform.localPosition = new Vector3(4.5f, 5f, 17f);
					goMenuPloca.transform.localScale = new Vector3(0.7f, 0.272f, 0.3f);
					
					goMenuZastave.transform.localPosition = new Vector3(4.3f, 5f, 17f);
					goMenuZastave.transform.localScale = new Vector3(1f, 1f, 0.6f);
				}
				
				if (kamera.orthographicSize == 4f)
				{
					goMenuPloca.transform.localPosition = new Vector3(3.3f, -6f, 16f);
					goMenuPloca.transform.localScale = new Vector3(0.9f, 1f, 0.4f);
					
					goMenuZastave.transform.localPosition = new Vector3(3.5f, -6f, 12.61f);
					goMenuZastave.transform.localScale = new Vector3(1f, 1f, 0.6f);
				}
				
				if (kamera.orthographicSize == 5f)
				{
					goMenuPloca.transform.localPosition = new Vector3(7.5f, 5f, 17f);
					goMenuPloca.transform.localScale = new Vector3(1.3f, 1f, 0.5f);
					
					goMenuZastave.transform.localPosition = new Vector3(7f, 4f, 17f);
					goMenuZastave.transform.localScale = new Vector3(1.3f, 1f, 0.8f);
				}
				
				if (kamera.orthographicSize == 16f || kamera.orthographicSize == 15f)
				{
					goMenuPloca.transform.localPosition = new Vector3(3f, 0f, 13.4f);
					goMenuPloca.transform.localScale = new Vector3(3.3f, 1.247325f, 1.5f);
					
					goMenuZastave.transform.localPosition = new Vector3(4f, -2f, 12.61f);
					goMenuZastave.transform.localScale = new Vector3(4f, 1f, 2.5f);
				}
				
				if (kamera.orthographicSize == 25f || kamera.orthographicSize == 24f)
				{
					goMenuPloca.transform.localPosition = new Vector3(3.5f, 0f, 13f);
					goMenuPloca.transform.localScale = new Vector3(4.5f, 1f, 2f);
					
					goMenuZastave.transform.localPosition = new Vector3(4f, 0f, 12.61f);
					goMenuZastave.transform.localScale = new Vector3(6f, 1f, 4f);
				}
			}
		
		if (sysPAUSED)
		{
			// While paused, a resume button appears under the menu button at y + 2. Clicking it
			// always unpauses and resets the pause piece's texture.
			if (GUI.Button(new Rect(Screen.width - x,y+2,x,y), menuPlay, textStyle))
			{
				sysPAUSED = !sysPAUSED;
				if (sysPAUSED)
				{
					Time.timeScale = 0;
				}
				else
				{
					Time.timeScale = 1;
					if(soundOn) AudioListener.volume = 0.9f;
					MenuPloca[3].GetComponent<Renderer>().material.mainTexture = pauseStop;
				}
			}
		}
		}
	}
}
