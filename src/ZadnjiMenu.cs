/*
 * Runs the end screen once TouchTorta sends "PlayAgain" through the static RemCom. That command
 * hides the window, reveals five buttons one by one, copies the screen into goProzor and starts a
 * 20-second idle timer. If nothing is tapped before the timer runs out, the timer plays the fairy
 * and restarts the game through GUIBtn.RemCom and the Kuhinja counters. A tap restarts the timer
 * until the fairy has begun, and a tap on a button triggers save, wallpaper, share, Facebook or
 * the store page, each reported to the Android activity through Dogadjaj. The capture coroutines
 * follow one pattern: switch to the second camera, show the enlarged cake, read the rendered
 * screen at the end of the frame, restore the view, encode a PNG and pass it on.
 */
using UnityEngine;
using System.Collections;

public class ZadnjiMenu : MonoBehaviour {
	
	public GameObject Background;
	public GameObject goProzor, goMenu, goRam, goTorte, goMenuPloca, goZadnjiMenu;
	public GameObject[] dugmici, dugmiciZvezdice;
	public Camera kamera;
	public TextMesh[] DugmiciText;
	public static string RemCom = "";
	public GameObject cam, camGlavna;
	public GameObject StartAgainPrazno;
	private bool vrati;
	private Vector3 pozicijaMeni;
  	private Vector3 pozicija;
  	
  	public GameObject VilaAnimacija, OblakZvezdicaVila;
  	
  	/// <summary>
  	/// 0 while the idle timer is counting, 1 once the fairy has begun; only 0 lets a tap restart
  	/// the timer.
  	/// </summary>
  	private int autoclick_vila ;
  	/// <summary>
  	/// Kept so a tap can stop the running timer before starting a new one.
  	/// </summary>
  	private Coroutine vilaAutoclick;
  	
	byte[] screenshot;
	private string imefajla = "";
	/// <summary>
	/// Folder under Application.persistentDataPath; its leading and trailing slashes let a file
	/// name be appended directly.
	/// </summary>
	private string putanjaf = "";

    /// <summary>
    /// After 0.01 seconds, passes both strings to the activity's "Dogadjaj" method; in the Editor
    /// nothing is sent.
    /// </summary>
    static IEnumerator Dogadjaj(string dog, string dog2) {
		yield return new WaitForSeconds(0.01f);
		if (!Application.isEditor) {
			using(AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer")) {
				using(AndroidJavaObject obj_Activity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity")) {
					obj_Activity.Call("Dogadjaj", dog, dog2);
				}
			}
		}
	}

	void Start () {
		
		putanjaf = "/Make A Cake/";
		
		// The UI language is refreshed through the static fields of Jezici.
		Jezici.UpdateJezika();
		Jezici.RemComInt = Jezici.idJezik;
		Jezici.RemCom = "Lokalizuj";
	
		autoclick_vila = 0;
	}
	
	/// <summary>
	/// Reads the screen only after the end of the frame, so it copies a finished image, with 4
	/// pixels trimmed on every side, e.g. 1280x720 gives 1272x712 from (4, 4).
	/// </summary>
	IEnumerator Slika() {
		yield return new WaitForFixedUpdate();
		yield return new WaitForEndOfFrame();
		
		int width = Screen.width;
    	int height = Screen.height;

		Texture2D tex = new Texture2D(width-8, height-8, TextureFormat.RGB24, false);
		tex.ReadPixels(new Rect(4f, 4f, width - 8f, height - 8f), 0, 0);
		yield return null;
		yield return null;
	
		goProzor.GetComponent<Renderer>().material.mainTexture = tex;
		
		// Apply comes after the texture is assigned; the read pixels only reach the GPU with this
		// call.
		tex.Apply();
	}

	/// <summary>
	/// 0.5 seconds after "PlayAgain", hides the cake at scale 25, moves the camera to y 0.6 and
	/// shows the window with its frame and menu.
	/// </summary>
	IEnumerator SlikaCekaj(){
		yield return new WaitForSeconds(0.5f);
		Kuhinja.Torta.SetActive(false);
		Kuhinja.Torta.transform.localScale = new Vector3(25, 25, 0.1f);	
		kamera.transform.localPosition = new Vector3(kamera.transform.localPosition.x, 0.6f, kamera.transform.localPosition.z);
		
		goProzor.SetActive(true);
		goMenu.SetActive(true);
		goRam.SetActive(true);
		
		GUIBtn.flGui = true;

	}
	
	/// <summary>
	/// Moves the last menu to z -30 and shows the cake at 37.5 (1.5 times the menu scale of 25) for
	/// a capture; PrikaziZadnjiMenu reverses both.
	/// </summary>
	void PrikaziPozadinu(){
		
		goZadnjiMenu.transform.localPosition = new Vector3(goZadnjiMenu.transform.localPosition.x, goZadnjiMenu.transform.localPosition.y, -30f);
		Kuhinja.Torta.transform.localScale = new Vector3(37.5f, 37.5f, 0.1f);
		Kuhinja.Torta.SetActive(true);
		
	}

	void PrikaziZadnjiMenu(){
		
		goZadnjiMenu.transform.localPosition = new Vector3(goZadnjiMenu.transform.localPosition.x, goZadnjiMenu.transform.localPosition.y, 15.9f);
		Kuhinja.Torta.transform.localScale = new Vector3(25, 25, 0.1f);	
		Kuhinja.Torta.SetActive(false);
		
	}
	
	/// <summary>
	/// Shows the buttons 0.3 seconds apart, the fifth after 1.5 seconds, so both arrays need at
	/// least five entries.
	/// </summary>
	IEnumerator NacrtajDugme() {   	
    	for(int i=0; i < 5; i++){
	   		yield return new WaitForSeconds(0.3f);
   			dugmici[i].SetActive(true);
	   		dugmici[i].GetComponent<Animation>().Play("ZadnjeDugme");
   			dugmiciZvezdice[i].SetActive(true);
    	}
	}
	
	/// <summary>
	/// After 20 idle seconds, plays frames 1, 2, 3, 4, 3, 2 three times (1.8 seconds), then after
	/// 0.6 more seconds restores the kitchen background and restarts the game like the
	/// StartAgainPrazno button.
	/// </summary>
	IEnumerator VilaAutoclick(){
	 
	 	Debug.Log("autoclick_vila");
	 
	 	yield return new WaitForSeconds(20);
	 	autoclick_vila = 1;
	 
	 	VilaAnimacija.SetActive(true);
	 	OblakZvezdicaVila.SetActive(true);
	 	
		Texture texture = Resources.Load("Vila/1") as Texture;
		VilaAnimacija.GetComponent<Renderer>().material.mainTexture = texture;
		
		for(int j=1;j<4;j++){
		
			int jj = 1; 
			 
			for(int i = 1; i<7;i++){
				
				switch(i){
					case 1:jj=1;break;
					case 2:
					case 6:jj=2;break;
					case 3:
					case 5:jj=3;break;
					case 4:jj=4;break;
				}
				
				texture = Resources.Load("Vila/"+jj) as Texture;
				VilaAnimacija.GetComponent<Renderer>().material.mainTexture = texture;
				yield return new WaitForSeconds(0.1f);
			}
		
		}
		
		yield return new WaitForSeconds(0.5f);
		
		VilaAnimacija.SetActive(false);
		OblakZvezdicaVila.SetActive(false);
		yield return new WaitForSeconds(0.1f);
		
   		texture = Resources.Load("Kuhinja") as Texture;
		Background.GetComponent<Renderer>().material.mainTexture = texture;
	 
	    GUIBtn.RemCom = "PlayAgain";
    	Kuhinja.TrenutnaA = 0;
    	Kuhinja.DeloviNaS = 0;
    }

	void Update () {
		
	    if (RemCom == "PlayAgain") {
    		RemCom = "";

			// The buttons are hidden first so that NacrtajDugme can reveal them again one by one.
			for(int i=0; i < 5; i++){
	   			dugmici[i].SetActive(false);
    		}
    			
    		StartCoroutine(NacrtajDugme());
    				
	    	GUIBtn.flGui = false;
    		GUIBtn.showMoreGui = false;
    		
    		goMenuPloca.SetActive(false);
    		
    		goProzor.SetActive(false);
    		goMenu.SetActive(false);
    		goRam.SetActive(false);
    		// Slika and SlikaCekaj start in the same frame; Slika reads the screen at the end of
    		// this frame, while the window is hidden, and SlikaCekaj shows the window half a
    		// second later.
    		StartCoroutine(Slika());

    		StartCoroutine(SlikaCekaj());
			autoclick_vila = 0;
			vilaAutoclick = StartCoroutine(VilaAutoclick());
			
			// The folder is created here so the later File.WriteAllBytes calls have a place to
			// write.
			if (!System.IO.Directory.Exists(Application.persistentDataPath + putanjaf)){
				System.IO.Directory.CreateDirectory(Application.persistentDataPath + putanjaf);
			}
    	}		
		
		if(Input.GetMouseButtonDown(0)){ 
			Ray rayO = kamera.ScreenPointToRay (Input.mousePosition);
			RaycastHit hitO;
			if(Physics.Raycast(rayO,out hitO)){
				// A tap counts the 20 seconds of VilaAutoclick again, unless the fairy has begun.
				if (autoclick_vila == 0) {
					StopCoroutine(vilaAutoclick);
					vilaAutoclick = StartCoroutine(VilaAutoclick());
				}
				// Buttons 0 to 3 each report event "30" with an action name and then start their
				// capture coroutine; button 4 opens the store page.
				if(hitO.transform == dugmici[0].transform) {
					StartCoroutine(Dogadjaj("30", "SaveToSD")); 
					StartCoroutine(SaveToSD());					
				}    

				if(hitO.transform == dugmici[1].transform) {
					StartCoroutine(Dogadjaj("30", "Wallpaper"));
					StartCoroutine(Wallpaper()); 
				}    
			
				if(hitO.transform == dugmici[2].transform) {
					StartCoroutine(Dogadjaj("30", "Share")); 
					StartCoroutine(ContactPhoto());
				}   
			
				if(hitO.transform == dugmici[3].transform) {
					StartCoroutine(Dogadjaj("30", "Facebook"));
					StartCoroutine(Facebook());
				}    

				if(hitO.transform == dugmici[4].transform) {
					Debug.Log("More Games");
					StartCoroutine(Dogadjaj("30", "More Games"));
					Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
				}

				// The empty start-again target restarts the game at once and resets the same two
				// Kuhinja counters as the idle timer.
				if(hitO.transform == StartAgainPrazno.transform) {
					GUIBtn.RemCom = "PlayAgain";
					Kuhinja.TrenutnaA = 0;					
					Kuhinja.DeloviNaS  = 0;					
				}          
			}
		}
	}

	IEnumerator Facebook() {
	
		cam.SetActive(true);
		camGlavna.SetActive(false);
		PrikaziPozadinu();
	
		yield return new WaitForFixedUpdate();
		yield return new WaitForEndOfFrame();
		
		int width = Screen.width;
   		int height = Screen.height;

		// Unlike Slika, this captures the whole screen with no border.
		Texture2D tex = new Texture2D(width, height, TextureFormat.RGB24, false);
		tex.ReadPixels(new Rect(0f, 0f, width, height), 0, 0);
		yield return null;
		yield return null;
		
		tex.Apply();
		
		// The main camera and the menu are restored only after the pixels were read, so the
		// capture shows the second camera's view.
		camGlavna.SetActive(true);
		cam.SetActive(false);
		
		PrikaziZadnjiMenu();
	
		screenshot = tex.EncodeToPNG();
		
		// The texture is destroyed once encoded; screenshot keeps the PNG bytes for MyFBInit.
		Destroy (tex);
		
		FB_Manager face = new FB_Manager();
		face.MyFBInit(screenshot);

	}

	IEnumerator SaveToSD() {
	
		cam.SetActive(true);
		camGlavna.SetActive(false);
		PrikaziPozadinu();
	
		yield return new WaitForFixedUpdate();
		yield return new WaitForEndOfFrame();
		
		int width = Screen.width;
   		int height = Screen.height;

		Texture2D tex = new Texture2D(width, height, TextureFormat.RGB24, false);
		tex.ReadPixels(new Rect(0f, 0f, width, height), 0, 0);
		yield return null;
		yield return null;
		
		tex.Apply();
		
		camGlavna.SetActive(true);
		cam.SetActive(false);
		
		PrikaziZadnjiMenu();
		
		byte[] bytes = tex.EncodeToPNG();
		
		Destroy (tex);
		
		int red_broj = 1; 
		string ime = "Photo";
		bool exists = true;
		
		// Finds the first free number, e.g. with Photo1.png and Photo2.png present it writes
		// Photo3.png, so earlier saves are kept.
		while(exists) {
			if(System.IO.File.Exists(Application.persistentDataPath + putanjaf + ime + red_broj.ToString () + ".png")){
				red_broj++;
			} else {
				exists = false;
			}
		}
		
		imefajla = Application.persistentDataPath + putanjaf + ime + red_broj.ToString() + ".png";

		System.IO.File.WriteAllBytes (Application.persistentDataPath + putanjaf + ime + red_broj.ToString() + ".png", bytes);
		
		if(!Application.isEditor){					
			using(AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer")){
         		using(AndroidJavaObject obj_Activity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity")){
					// The full path in imefajla goes to the activity's "SaveToSD" method; the
					// Editor only writes the file.
					obj_Activity.Call("SaveToSD", imefajla);
				}		
			}
		}
	}

	IEnumerator ContactPhoto() {
	
		cam.SetActive(true);
		camGlavna.SetActive(false);
		PrikaziPozadinu();
	
		yield return new WaitForFixedUpdate();
		yield return new WaitForEndOfFrame();
	
		int width = Screen.width;
    	int height = Screen.height;

		Texture2D tex = new Texture2D(width, height, TextureFormat.RGB24, false);
		tex.ReadPixels(new Rect(0f, 0f, width, height), 0, 0);
		yield return null;
		yield return null;
		
		tex.Apply();
		
		camGlavna.SetActive(true);
		cam.SetActive(false);
		
		PrikaziZadnjiMenu();
	
		byte[] bytes = tex.EncodeToPNG();
		
		Destroy (tex);
		
		int red_broj = 1; 
		// Same capture and numbering as SaveToSD, with the prefix "CPhoto" and the activity's
		// "Share" method.
		string ime = "CPhoto";
		bool exists = true;
		
		while(exists) {
			if(System.IO.File.Exists(Application.persistentDataPath + putanjaf + ime + red_broj.ToString () + ".png")){
				red_broj++;
			} else {
				exists = false;
			}
		}
		
		imefajla = Application.persistentDataPath + putanjaf + ime + red_broj.ToString() + ".png";
		
		System.IO.File.WriteAllBytes (Application.persistentDataPath + putanjaf + ime + red_broj.ToString() + ".png", bytes);
		
		if(!Application.isEditor){					
			using(AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer")){
         		using(AndroidJavaObject obj_Activity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity")){
					obj_Activity.Call("Share", imefajla); 
				}		
			}
		}
	}
	
	IEnumerator Wallpaper() {

		// The screen size is read before the camera switch, unlike the other captures.
		int width = Screen.width;
    	int height = Screen.height;

		cam.SetActive(true);
		camGlavna.SetActive(false);
		PrikaziPozadinu();
	
		yield return new WaitForFixedUpdate();
		yield return new WaitForEndOfFrame();
		
		Texture2D tex = new Texture2D(width, height, TextureFormat.RGB24, false);
		tex.ReadPixels(new Rect(0f, 0f, width, height), 0, 0);
		yield return null;
		yield return null;
		
		tex.Apply();
		
		camGlavna.SetActive(true);
		cam.SetActive(false);
		
		PrikaziZadnjiMenu();
	
		byte[] bytes = tex.EncodeToPNG();
		
		Destroy (tex);
			
		string ime = "Wallpaper";

		// The name has no number, so each wallpaper overwrites Wallpaper.png before the path goes
		// to the activity's "wallpaper" method.
		imefajla = Application.persistentDataPath+putanjaf + ime + ".png";

		System.IO.File.WriteAllBytes (Application.persistentDataPath + putanjaf + ime + ".png", bytes);
		
		if(!Application.isEditor){					
			using(AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer")){
         		using(AndroidJavaObject obj_Activity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity")){
					obj_Activity.Call("wallpaper", imefajla);
				}		
			}
		}

	}
	
}
