/*
 * Animates the bowl through the static Stanje state machine and hands off to the oven. A tap in
 * state 2 plays the bowl clip; even states 4 to 14, which nothing here sets, each move the texture
 * strip to a fixed offset once and advance to the next odd state. State 15 plays the finishing
 * clip and enables SporetCollider, and a tap in state 16 shows the oven, zooms the camera in and
 * ends at state 17.
 */
using UnityEngine;
using System.Collections;

public class SinaCinija : MonoBehaviour {
	
	public AudioSource za_dugme;	
	public AudioSource dugmeRerna;
	
	public GameObject[] Prazno;
	
	public GameObject goPrazno;
	public GameObject SporetCollider;
	
	public GameObject goRerna;
		
	public Camera kamera;
	private Animation neka;

	/// <summary>
	/// Start does not reset Stanje or Pokrenuto.
	/// </summary>
	public static int Stanje;
	public static bool Pokrenuto;
	
	private float index = 1;
	public static float columns = 3;
	public static float rows = 1;
	public static float framesPerSecond = 2;
	
	// Use this for initialization
	void Start () 
	{
	
	}
	
	IEnumerator WaitForAnimation(float sec) 
	{
		yield return new WaitForSeconds(sec);
		Pokrenuto = false;
	}
	
	IEnumerator updateTiling (double cekaj)
	{
		double sTime = Time.realtimeSinceStartup;		
		
	    while (Time.realtimeSinceStartup < sTime + cekaj)
	    {
	        index += 1;

	        if (index >= 3) index = 1;

	        float vtmp = index / columns;

	        Vector2 offset = new Vector2(vtmp, 0);


	        
	        Prazno[1].transform.GetComponent<Renderer>().material.mainTextureOffset = offset;
					
			yield return new WaitForSeconds(1.0f / framesPerSecond);				
		} 
		Stanje = 3;
		Pokrenuto = false;			
		Prazno[1].transform.GetComponent<Renderer>().material.mainTextureOffset = new Vector2(0.67f, 0f);
	}
	
	// Update is called once per frame
	void Update () {
		
		if (Stanje == 1)
		{
			this.GetComponent<ParticleSystem>().Play();
			if (!Pokrenuto)
			{
				Prazno[1].GetComponent<Animation>().Play("CinijaSkaceNaP");
				Stanje = 2;
			}
		}
		// Each even state applies its offset once and moves on, so later frames skip it; offsets
		// step by 0.2 from state 6 to 14, and state 4 also counts a step in Kuhinja.TrenutnaA.
		if (Stanje == 4)
		{
				Prazno[1].transform.GetComponent<Renderer>().material.mainTextureOffset = new Vector2(0f, 0f);				
				Stanje = 5;
				Kuhinja.TrenutnaA++;
		}
		
		if (Stanje == 6)
		{
				Prazno[1].transform.GetComponent<Renderer>().material.mainTextureOffset = new Vector2(0f, 0f);
				Stanje = 7;
		}
		
		if (Stanje == 8)
		{
				Prazno[1].transform.GetComponent<Renderer>().material.mainTextureOffset = new Vector2(0.2f, 0f);
				Stanje = 9;
		}
		
		if (Stanje == 10)
		{
				Prazno[1].transform.GetComponent<Renderer>().material.mainTextureOffset = new Vector2(0.4f, 0f);
				Stanje = 11;
		}
		
		if (Stanje == 12)
		{
				Prazno[1].transform.GetComponent<Renderer>().material.mainTextureOffset = new Vector2(0.6f, 0f);
				Stanje = 13;
		}
		
		if (Stanje == 14)
		{
				// Setting 15 here lets the state 15 check below run in the same frame.
				Prazno[1].transform.GetComponent<Renderer>().material.mainTextureOffset = new Vector2(0.8f, 0f);
				Stanje = 15;
		}
		
		if (Stanje == 15)
		{
			if (!Pokrenuto)
			{
				Prazno[1].GetComponent<Animation>().Play("CinijaGotova");
				Pokrenuto = true;
				StartCoroutine(WaitForAnimation(Prazno[1].GetComponent<Animation>()["CinijaGotova"].length));
				Stanje = 16;
				
				// Enabling the stove collider lets Rerna's tap handler hit it once Rerna.Stanje is
				// 3.
				SporetCollider.SetActive(true);
				Debug.Log("Collider activan");
			}
		}
		
		
		//KLIKOVI
		if(Input.GetMouseButtonDown(0))
		{
		   	Ray ray = kamera.ScreenPointToRay(Input.mousePosition); 

		   	RaycastHit hit;	
			if(Physics.Raycast(ray, out hit))
			{
				//KLIK NA CINIJU
				if(hit.transform == Prazno[1].transform)  
				{		
					Debug.Log("Cinija Stanje"+ Stanje);
					if (Stanje == 2)
					{
						za_dugme.Play();
						this.GetComponent<ParticleSystem>().Stop();
						if (!Pokrenuto)
						{
							Prazno[1].GetComponent<Animation>().Play("CinijaSaP");
							Pokrenuto = true;
							StartCoroutine(WaitForAnimation(Prazno[1].GetComponent<Animation>()["CinijaSaP"].length));
							Stanje = 3;
							Kuhinja.TrenutnaA++;
							Kuhinja.DeloviNaS++;
						}
					}
					
					
					//KLIK NA RERNU
					if (Stanje == 16)
					{
						// The oven tap does not check Pokrenuto; it sets Pokrenuto for the zoom
						// clip's length, counts a step and hides goPrazno.
						za_dugme.Stop();
						dugmeRerna.Play();
						goRerna.SetActive(true);
						kamera.GetComponent<Animation>().Play("SporetZoomIn");
						Pokrenuto = true;
						Kuhinja.TrenutnaA++;
						StartCoroutine(WaitForAnimation(kamera.GetComponent<Animation>()["SporetZoomIn"].length));
						
						dugmeRerna.Stop();
		
						goPrazno.SetActive(false); 
						Stanje = 17;
					}
					
				}
			}
		}
	}
}
