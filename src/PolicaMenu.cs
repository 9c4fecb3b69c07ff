/*
 * Lays out two button panels and the Money object at the bottom screen corners, shows pressed
 * textures on the buttons, and turns taps into commands for other classes. Taps are found by
 * raycasting from kamera. Buttons that advance the step sequence are accepted only when
 * Kuhinja.trenutniKrug for the current Kuhinja.trenutnaStrelica names them; the step is then
 * advanced and sent to Recepti as a "Strelica" message. Other objects drive this class through its
 * static RemCom, rndCount and rndNastavi, and it drives TouchTorta, DeloviKlik, MenuKuhinja and
 * GUIBtn through their static fields, reporting actions through Dogadjaj.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class PolicaMenu : MonoBehaviour {	
	public AudioSource za_random;
	public AudioSource za_dugme;	
	public GameObject[] PolicaLeva;
	public GameObject[] PolicaDesna;
	public GameObject goPolicaLeva;
	public GameObject goPolicaDesna;
	public GameObject Torta;
	public Camera kamera;
	public GameObject Ploca;
	public static int Pozicija;	
	private int KlikDugme = -1;	
	private bool[] fDugme;	
	private Texture texture;
	
	/// <summary>
	/// Number of random picks requested; Start sets it to -1 and the random button sets it to 5,
	/// and Update picks only while it is above zero and rndNastavi is set.
	/// </summary>
	public static int rndCount;
	/// <summary>
	/// Gate for a single random pick: the random button sets it and Update clears it right after
	/// writing a pick, so each set yields one pick.
	/// </summary>
	public static bool rndNastavi;
	
	public GameObject	Money;	
	public GameObject 	Recepti;
	
	public GameObject StrelicaPrazno;
	public GameObject StrelicaMove;
	public GameObject StrelicaTarget;
	private int KlikDugmeDesno = -1;
	
	/// <summary>
	/// Command string polled by Update: "podesiPolice" lays out the panels after a 0.2 s delay and
	/// "KlikX" acts like a tap on the X button. It is cleared before acting, so each command runs
	/// once.
	/// </summary>
	public static string RemCom = "";
	
	private static Dictionary<string, int> ci;	
	/// <summary>
	/// Resource folder prefix of the current cake, copied from Kuhinja.strPromeniTortu in Start;
	/// Update uses it to choose how many random variants to pick from.
	/// </summary>
	public string putanja = "";
	
	
	
	
	
	// Corutine za kasnjenje pozicije polica
	private IEnumerator PauzaPolice(float sec)
	{
		// WaitForSeconds counts scaled time, so the layout runs sec seconds after the
		// "podesiPolice" command in game time.
		yield return new WaitForSeconds(sec);
		CrtajPolice();
	}	
	
	
	
	// Korutine za animaciju klika
	private IEnumerator KlikDugmeD(int dugme, float sec)
	{
		// Shows "Dugmici/D<n>" on right button n (array index n-1) for sec seconds, then restores
		// "empty2"; n must be 1 to 4.
		texture = Resources.Load("Dugmici/D" + dugme) as Texture;

		PolicaDesna[dugme-1].GetComponent<Renderer>().material.mainTexture = texture;
		yield return new WaitForSeconds(sec);
		texture = Resources.Load("empty2") as Texture;
		PolicaDesna[dugme-1].GetComponent<Renderer>().material.mainTexture = texture;
	}
	
	// Korutine za animaciju klika
	private IEnumerator KlikDugmeL(int dugme, float sec)
	{
		// Button 4 flashes like the right buttons, while buttons 2 and 3 stay lit and blank each
		// other at once: 2 lights index 1 and blanks index 2, 3 does the reverse. Texture names
		// use n-1, so button 4 loads "Dugmici/L3".
		if (dugme == 4)
		{
			texture = Resources.Load("Dugmici/L" + (dugme-1)) as Texture;
			PolicaLeva[dugme-1].GetComponent<Renderer>().material.mainTexture = texture;
			yield return new WaitForSeconds(sec);
			texture = Resources.Load("empty2") as Texture;
			PolicaLeva[dugme-1].GetComponent<Renderer>().material.mainTexture = texture;
		}
		
		if (dugme == 2)
		{
			texture = Resources.Load("Dugmici/L" + (dugme-1)) as Texture;
			PolicaLeva[dugme-1].GetComponent<Renderer>().material.mainTexture = texture;
			
			texture = Resources.Load("empty2") as Texture;
			PolicaLeva[2].GetComponent<Renderer>().material.mainTexture = texture;
		}
		
		if (dugme == 3)
		{
			texture = Resources.Load("Dugmici/L" + (dugme-1)) as Texture;
			PolicaLeva[dugme-1].GetComponent<Renderer>().material.mainTexture = texture;
			
			texture = Resources.Load("empty2") as Texture;
			PolicaLeva[1].GetComponent<Renderer>().material.mainTexture = texture;
		}
		
	}
	
	/// <summary>
	/// Projects each object's renderer bounds to screen pixels to get its size there, then moves it
	/// so its centre sits half its width plus 1 px in from a side edge and half its height plus 30
	/// px above the bottom. For example, a 200 x 100 px left panel gets its centre at screen point
	/// (101, 80).
	/// </summary>
	void CrtajPolice()
	{
		//leva polica
		Vector3 min = kamera.WorldToScreenPoint(new Vector3(goPolicaLeva.transform.GetComponent<Renderer>().bounds.min.x, goPolicaLeva.transform.GetComponent<Renderer>().bounds.max.y, 0));
		Vector3 max = kamera.WorldToScreenPoint(new Vector3(goPolicaLeva.transform.GetComponent<Renderer>().bounds.max.x, goPolicaLeva.transform.GetComponent<Renderer>().bounds.min.y, 0));
		// The top-left corner comes from (min.x, max.y) and the bottom-right from (max.x, min.y),
		// so min.y - max.y is the height in pixels; only width and height are used below.
		Rect bounds = new Rect(min.x, Screen.height - min.y, max.x - min.x, min.y - max.y);
		
		Vector3 meta_lp = new Vector3(bounds.width/2 + 1, bounds.height/2 + 30, 0);
		Vector3 meta_lp2 = kamera.ScreenToWorldPoint(meta_lp);
		// The screen point is converted with z 0, then the object's own z is put back so only x
		// and y move.
		meta_lp2.z = goPolicaLeva.transform.position.z;
		
		goPolicaLeva.transform.position = new Vector3(meta_lp2.x, meta_lp2.y, meta_lp2.z);
		
		goPolicaLeva.SetActive(true);
		
		//desna polica
		min = kamera.WorldToScreenPoint(new Vector3(goPolicaDesna.transform.GetComponent<Renderer>().bounds.min.x, goPolicaDesna.transform.GetComponent<Renderer>().bounds.max.y, 0));
		max = kamera.WorldToScreenPoint(new Vector3(goPolicaDesna.transform.GetComponent<Renderer>().bounds.max.x, goPolicaDesna.transform.GetComponent<Renderer>().bounds.min.y, 0));
		bounds = new Rect(min.x, Screen.height - min.y, max.x - min.x, min.y - max.y);
		
		// Mirrors the left panel by measuring from Screen.width, so the right panel sits 1 px in
		// from the right edge.
		Vector3 meta_dp = new Vector3(Screen.width - (bounds.width/2 + 1), bounds.height/2 + 30, 0);
		Vector3 meta_dp2 = kamera.ScreenToWorldPoint(meta_dp);
		meta_dp2.z = goPolicaDesna.transform.position.z;
		
		goPolicaDesna.transform.position = new Vector3(meta_dp2.x, meta_dp2.y, meta_dp2.z);
		
		goPolicaDesna.SetActive(true);
		
		//novcici
		min = kamera.WorldToScreenPoint(new Vector3(Money.transform.GetComponent<Renderer>().bounds.min.x, Money.transform.GetComponent<Renderer>().bounds.max.y, 0));
		max = kamera.WorldToScreenPoint(new Vector3(Money.transform.GetComponent<Renderer>().bounds.max.x, Money.transform.GetComponent<Renderer>().bounds.min.y, 0));
		bounds = new Rect(min.x, Screen.height - min.y, max.x - min.x, min.y - max.y);
		
		// Same right-edge formula with Money's own size, so its bottom edge is also 30 px above
		// the screen bottom, in the same corner as the right panel.
		Vector3 meta = new Vector3(Screen.width - (bounds.width/2 + 1), bounds.height/2 + 30, 0);
		Vector3 meta2 = kamera.ScreenToWorldPoint(meta);
		meta2.z = Money.transform.position.z;
		
		Money.transform.position = new Vector3(meta2.x, meta2.y, meta2.z);
		
		Money.SetActive(true);
		
		// Okidaj empty2 nad svim dugmicima
		texture = Resources.Load("empty2") as Texture;
		// Blanks the first four buttons of each panel, so both arrays need at least four entries.
		for (int i=0;i<4;i++)
		{
			PolicaLeva[i].GetComponent<Renderer>().material.mainTexture = texture;
			PolicaDesna[i].GetComponent<Renderer>().material.mainTexture = texture;
		}
		
	}
	
	
	// Use this for initialization
	void Start () 
	{
		// -1 keeps the random block in Update idle until the random button is tapped.
		rndCount = -1;
		TouchTorta.StanjePolice = "";
		
		// Depth 15 is Ploca's resting z; the mixing button moves it to 16 and KlikX moves it back.
		Ploca.transform.position = new Vector3(Ploca.transform.position.x, Ploca.transform.position.y, 15);	
		
		fDugme = new bool[7];
		
		putanja = Kuhinja.strPromeniTortu;
		
	}
	
	
	/// <summary>
	/// Waits 0.01 s, then outside the editor calls the Java method "Dogadjaj" on the current
	/// Android activity with both strings; the using blocks dispose the Java references afterwards.
	/// </summary>
	static IEnumerator Dogadjaj(string dog, string dog2) 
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
	
	private void KlikX()
	{
		// Leaves mixing mode set by the mixing button and returns Ploca to depth 15; KlikDugmeL(2)
		// lights X and blanks the mixing button.
		TouchTorta.StanjePolice = "";
		Ploca.transform.position = new Vector3(Ploca.transform.position.x, Ploca.transform.position.y, 15);
	
		KlikDugme = 1;
		StartCoroutine(KlikDugmeL(2, 0.1f));
		
	}
	
	// Update is called once per frame
	void Update () {
		

		
		if (rndCount > 0 && rndNastavi )
		{
			int vRand=1;
			// The six listed paths allow four variants; any other path leaves vRand at 1, and the
			// int overload of Random.Range excludes the upper bound, so Random.Range(0, 1) always
			// gives 0 while Random.Range(0, 4) gives 0 to 3.
			switch (putanja)
			{
				case "Torta1/":
					vRand = 4;
					break;
				case "Torta2/":
					vRand = 4;
					break;
				case "Torta3/":
					vRand = 4;
					break;
				case "Torta4/":
					vRand = 4;
					break;
				case "Torta5/":
					vRand = 4;
					break;
				case "Torta6/":
					vRand = 4;
					break;
			}
			
			int rando = Random.Range(0, vRand);
			
			// The same pick goes to DeloviKlik and MenuKuhinja, with RemCom "random" telling each
			// of them a new pick is waiting.
			DeloviKlik.RemComNum = rando;
			MenuKuhinja.RemComNum = rando;
			
			MenuKuhinja.RemCom = "random";
			DeloviKlik.RemCom = "random";			
			rndNastavi = false;
			
			if (rndCount == 0)
			{
				Torta.GetComponent<ParticleSystem>().Stop();	
			}
			
		}
		
		
		if (RemCom.Equals("podesiPolice"))
		{
		 	RemCom = "";
		 	StartCoroutine(PauzaPolice(0.2f)); 
		}
		
		if (RemCom.Equals("KlikX"))
		{
		 	RemCom = "";
			KlikX();
		}
		
		if(Input.GetMouseButtonDown(0))
		{
		   	Ray ray = kamera.ScreenPointToRay(Input.mousePosition); 
	
		   	RaycastHit hit;	
			
		   	if (Physics.Raycast(ray, out hit))
			{
				
				// The click sound plays for any collider hit, not only the panel buttons.
				za_dugme.Play();
				
				//LEVO
				for (int i=2;i<5;i++)
				{
					// Left buttons 2 to 4 (index 1 to 3) are accepted when the step's trenutniKrug
					// entry is 6, 7 or 8, or freely once trenutnaStrelica passes 17;
					// trenutnaStrelica must be at least 1. Example: step 3 with trenutniKrug[2] ==
					// 7 accepts only PolicaLeva[2].
					if ((i+4 == Kuhinja.trenutniKrug[Kuhinja.trenutnaStrelica-1]) || Kuhinja.trenutnaStrelica > 17)
					{
						if(hit.transform == PolicaLeva[i-1].transform)  
				   		{
							StartCoroutine(KlikDugmeL(i, 0.1f));
							// Only an accepted button advances the step; each button's own action
							// below runs either way, except random, which checks step 11 itself.
							Kuhinja.trenutnaStrelica++;
							Recepti.SendMessage("Strelica",Kuhinja.trenutnaStrelica);			
				   		}
					}
				}	
				//DESNO
				KlikDugmeDesno = -1;
				for (int i=1;i<5;i++)
				{
					// Right buttons 1 to 4 map to step values 9 to 12 in the same way.
					if ((i+8 == Kuhinja.trenutniKrug[Kuhinja.trenutnaStrelica-1]) || Kuhinja.trenutnaStrelica > 17)
					{		   	
						if(hit.transform == PolicaDesna[i-1].transform)  
				   		{
							StartCoroutine(KlikDugmeD(i, 0.1f));
							Kuhinja.trenutnaStrelica++;
							Recepti.SendMessage("Strelica",Kuhinja.trenutnaStrelica);
				   		}
					}
				}	
				KlikDugme = -1;
				
				// Stisak na slovo X
				if (hit.transform == PolicaLeva[1].transform)  
				{
					// X always leaves mixing mode, whether or not the step accepted it above.
					KlikX();
				}
				
				// Stisak na tastere mesanja
				if (hit.transform == PolicaLeva[2].transform)  
				{
					// Mixing mode lasts until X or the "KlikX" command clears StanjePolice and
					// returns Ploca to depth 15.
					TouchTorta.StanjePolice = "mrdaj";
					Ploca.transform.position = new Vector3(Ploca.transform.position.x, Ploca.transform.position.y, 16);
					
					KlikDugme = 2;
					StartCoroutine(Dogadjaj("30","mrdaj"));
				}
				if (hit.transform == PolicaLeva[3].transform)  
				{
					TouchTorta.RemCom = "undo";
				}
				
				// Stisak na ostale tastere
				if(Physics.Raycast(ray, out hit))
				{	
					// The same ray is cast again, so hit still refers to the object found above.
					if(hit.transform == PolicaDesna[0].transform)  
					{
						TouchTorta.RemCom = "zoomin";
						TouchTorta.StanjePolice = "zoomin";
						StartCoroutine(Dogadjaj("30","zoom in"));
					}
					if(hit.transform == PolicaDesna[1].transform)  
					{
						TouchTorta.RemCom = "zoomout";
						TouchTorta.StanjePolice = "zoomout";
						StartCoroutine(Dogadjaj("30","zoom out"));
					}
					if(hit.transform == PolicaDesna[2].transform)  
					{
						// Starts a random run: particles on the cake, rndCount 5 and rndNastavi
						// true, so the next Update writes one pick to DeloviKlik and MenuKuhinja.
						if (Kuhinja.trenutniKrug[Kuhinja.trenutnaStrelica-1] == 11 || Kuhinja.trenutnaStrelica > 17)
						{
							za_random.Play();
							Kuhinja.Torta.GetComponent<ParticleSystem>().Play();
							rndCount = 5;
							rndNastavi = true;
							
							StartCoroutine(Dogadjaj("30","random"));
							Kuhinja.trenutnaStrelica++;
							Recepti.SendMessage("Strelica",Kuhinja.trenutnaStrelica);	
							
						}
					}					
					
					// SVRSI
					if( hit.transform == PolicaDesna[3].transform )  
					{
						// Reklame
						AD_tools.showInterstitial("Finish");			
						
						// Finish needs no step check: after the interstitial it reports "finish",
						// frees unused assets, sends "fin" to TouchTorta and clears
						// Kuhinja.timStart.
						StartCoroutine(Dogadjaj("30", "finish"));
						
						Resources.UnloadUnusedAssets();
		
						TouchTorta.RemCom = "fin";
						Kuhinja.timStart = false;
						
						// GUIBtn and Jezici.UslovOtkljucavanja both get the zero-based cake index
						// PromeniTortu - 1.
						GUIBtn.RemComInt = Kuhinja.PromeniTortu -1;
						GUIBtn.RemCom = "zameniMuziku";
						//Provera otkljucavanja
						Jezici.UslovOtkljucavanja(Kuhinja.PromeniTortu-1, 0, 1, false);
						
						// The three arrow objects are hidden once the cake is finished.
						StrelicaMove.SetActive(false); 
						StrelicaPrazno.SetActive(false);
						StrelicaTarget.SetActive(false); 
					}	
				}	
			}
		}
		
	}
}
