/*
 * Runs the oven stage: the static Stanje moves the stove texture through its frames, and a tap on
 * the stove collider after baking sets up the cake, panels and background for the next stage.
 * Stanje 0 shows the first stove frame, Stanje 2 starts a timed frame loop that ends in Stanje 3,
 * and a tap in Stanje 3 zooms the camera out and sets Stanje 5. The static Pokrenuto flag marks a
 * running animation and blocks both a loop restart and the tap.
 */
using UnityEngine;
using System.Collections;

public class Rerna : MonoBehaviour {
	
	public AudioSource dugmeRernaKraj;
	
	public GameObject Sporet;
	public GameObject SporetCollider;
	
	public GameObject Torta;
	
	public GameObject SamoBoje;
	
	public GameObject Background;
	
	public GameObject Recepti;
	
	public GameObject[] Menu;
	public GameObject[] Menu2;
	
	public Camera kamera;
	
	private Animation neka;
	
	public GameObject goTajmer;
	
	/// <summary>
	/// -1 leaves Update idle until Stanje is set to 0 or 2.
	/// </summary>
	public static int Stanje = -1;
	public static bool Pokrenuto;

	public GameObject goPolicaLeva;
	public GameObject goPolicaDesna;

	public GameObject Ploca;

	
	/// <summary>
	/// Current frame number of the stove strip; it keeps its value between runs of updateTiling.
	/// </summary>
	private float index = 1;
	public static float columns = 4;
	public static float rows = 1;
	/// <summary>
	/// 0.4 frames per second means each frame stays on screen for 2.5 s.
	/// </summary>
	public static float framesPerSecond = .4f;

	public static string RemCom = "";
	
	// Use this for initialization
	void Start () 
	{
		RemCom = "PlayAgain";
	}
	
	IEnumerator WaitForAnimation(float sec) 
	{
		yield return new WaitForSeconds(sec);
		Pokrenuto = false;
	}
	
	/// <summary>
	/// Loops in real time for cekaj seconds, stepping index between 2 and 1 and shifting the
	/// texture by index / columns. With cekaj 2 and 2.5 s frames, starting from index 1 only offset
	/// 0.5 is shown before the loop ends; then Stanje becomes 3, Pokrenuto clears and the last
	/// column, 0.75, stays.
	/// </summary>
	IEnumerator updateTiling (double cekaj)
	{
		double sTime = Time.realtimeSinceStartup;		
		
	    while (Time.realtimeSinceStartup < sTime + cekaj)
	    {
	        index += 1;

	        if (index >= 3) index = 1;

	        float vtmp = index / columns;

	        Vector2 offset = new Vector2(vtmp, 0);


	        
	        Sporet.transform.GetComponent<Renderer>().material.mainTextureOffset = offset;
					
			yield return new WaitForSeconds(1.0f / framesPerSecond);				
		} 
		Stanje = 3;
		Pokrenuto = false;			
		Sporet.transform.GetComponent<Renderer>().material.mainTextureOffset = new Vector2(0.75f, 0f);
	}
	
	// Update is called once per frame
	void Update () {
		
		// "PlayAgain" is set in Start and only cleared here.
		if (RemCom.Equals("PlayAgain"))
		{
			RemCom = "";
		}
		
	
		
		
		if (Stanje == 0)
		{
			// Offset 0.25 is the second of four columns; moving to Stanje 1 makes this run once.
			Sporet.transform.GetComponent<Renderer>().material.mainTextureOffset = new Vector2(0.25f, 0f);
			Stanje = 1;
		}
		
		// Pokrenuto stays set while the one baking coroutine runs; it sets Stanje 3 at its end.
		if (Stanje == 2 && !Pokrenuto)
		{
			Pokrenuto = true;
			dugmeRernaKraj.Play();
			StartCoroutine(updateTiling(2));
		}
		
		
		
		//KLIKOVI
		if(Input.GetMouseButtonDown(0))
		{
		   	Ray ray = kamera.ScreenPointToRay(Input.mousePosition); 

		   	RaycastHit hit;	
			if(Physics.Raycast(ray, out hit))
			{
				
				//KLIK NA RERNU
				if(hit.transform == SporetCollider.transform)
				{
					Debug.Log("SporetCollider RADI!!!");
					
					// Only after baking and with no animation running; disabling the collider
					// stops the tap from repeating.
					if ((Stanje == 3) && (!Pokrenuto))
					{
						kamera.GetComponent<Animation>().Play("SporetZoomOut");
						SporetCollider.SetActive(false);
						Pokrenuto = true;

						Stanje = 5;
		
						// The timer shrinks to two thirds of its size and moves to y -16.5.
						goTajmer.transform.localScale = new Vector3(goTajmer.transform.localScale.x / 1.5f, goTajmer.transform.localScale.y / 1.5f, goTajmer.transform.localScale.z / 1.5f);  
						
						goTajmer.transform.localPosition = new Vector3(goTajmer.transform.localPosition.x, -16.5f, goTajmer.transform.localPosition.z);

						// Hides children 0 to 10 of the cake, so it needs at least 11 children;
						// for cake 6 child 10 is shown again below.
						Kuhinja.Torta.transform.GetChild(0).gameObject.SetActive(false);
						Kuhinja.Torta.transform.GetChild(1).gameObject.SetActive(false);
						Kuhinja.Torta.transform.GetChild(2).gameObject.SetActive(false);
						Kuhinja.Torta.transform.GetChild(3).gameObject.SetActive(false);
						
						Kuhinja.Torta.transform.GetChild(4).gameObject.SetActive(false);
						Kuhinja.Torta.transform.GetChild(5).gameObject.SetActive(false);
						Kuhinja.Torta.transform.GetChild(6).gameObject.SetActive(false);
						Kuhinja.Torta.transform.GetChild(7).gameObject.SetActive(false);
						
						Kuhinja.Torta.transform.GetChild(8).gameObject.SetActive(false);
						Kuhinja.Torta.transform.GetChild(9).gameObject.SetActive(false);
						Kuhinja.Torta.transform.GetChild(10).gameObject.SetActive(false);
						
						Texture vTexture = Resources.Load(Kuhinja.strPromeniTortu + "boje-0") as Texture;
						Kuhinja.Torta.GetComponent<Renderer>().material.mainTexture = vTexture;
							
						Texture vTexture2 = Resources.Load("empty2") as Texture;
						// Slot 0 gets the cake's "boje-0" texture and slots 1 to 4 get "empty2",
						// so the renderer needs at least five materials.
						Material[] mats = Kuhinja.Torta.GetComponent<Renderer>().materials;
						mats[0].mainTexture = vTexture;
						mats[1].mainTexture = vTexture2;
						mats[2].mainTexture = vTexture2;
						mats[3].mainTexture = vTexture2;
						mats[4].mainTexture = vTexture2;

						// Default placement, overridden for cakes 2 and 4 (y -3), 5 (y -5) and 6
						// (y -6); every case uses scale 25 x 25 x 0.1.
						Kuhinja.Torta.transform.localPosition = new Vector3(4f, -3.7f, 16f);
						Kuhinja.Torta.transform.localScale = new Vector3(25f, 25f, .1f);
						if (Kuhinja.PromeniTortu == 2 || Kuhinja.PromeniTortu == 4)
						{
							Kuhinja.Torta.transform.localPosition = new Vector3(4f, -3f, 16f);
							Kuhinja.Torta.transform.localScale = new Vector3(25f, 25f, 0.1F);
						}
						if (Kuhinja.PromeniTortu == 5)
						{
							Kuhinja.Torta.transform.localPosition = new Vector3(4f, -5f, 16f);
							Kuhinja.Torta.transform.localScale = new Vector3(25f, 25f, .1f);
						}
						if (Kuhinja.PromeniTortu == 6)
						{
							Kuhinja.Torta.transform.localPosition = new Vector3(4f, -6f, 16f);
							Kuhinja.Torta.transform.localScale = new Vector3(25f, 25f, .1f);
						}
						
						Kuhinja.Torta.SetActive(true);
						SamoBoje.SetActive(true); 
						Ploca.SetActive(true);
						// The panel group is shown through the parent of Menu[0], and Recepti is
						// sent the current step again.
						Menu[0].transform.parent.gameObject.SetActive(true);
						Recepti.SendMessage("Strelica",Kuhinja.trenutnaStrelica);
						
						vTexture = Resources.Load("praznaKuhinja") as Texture;
						Background.GetComponent<Renderer>().material.mainTexture = vTexture;

						Recepti.transform.localPosition = new Vector3(Recepti.transform.localPosition.x, Recepti.transform.localPosition.y, 20.5f);  
					
						if (Kuhinja.PromeniTortu == 6)
							Kuhinja.Torta.transform.GetChild(10).gameObject.SetActive(true);

						// Counts this stage in Kuhinja's shared step counters.
						Kuhinja.TrenutnaA++;
						Kuhinja.DeloviNaS++;
					}
				}
			}	
		}



	}
}
