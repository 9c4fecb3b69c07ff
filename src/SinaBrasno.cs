/*
 * Animates the flour item with a state machine in the static Stanje, with the static Pokrenuto
 * flag set while a clip or the frame loop runs. State 1 plays particles and a jump clip, taps in
 * states 2 and 5 play the next clips, state 6 runs the texture frame loop, and state 7 plays the
 * last clip and stops at 8. Nothing here sets states 1 and 4.
 */
using UnityEngine;
using System.Collections;

public class SinaBrasno : MonoBehaviour {
	
	public AudioSource za_dugme;
	
	public GameObject[] Prazno;
		
	public Camera kamera;
	private Animation neka;
	public static int Stanje;
	public static bool Pokrenuto;
	
	private float index = 1;
	public static float columns = 4;
	public static float rows = 1;
	/// <summary>
	/// Three frames per second, so each frame shows for about 0.33 s.
	/// </summary>
	public static float framesPerSecond = 3;
	
	// Use this for initialization
	void Start () 
	{
		Stanje = 0;
		Pokrenuto = false;
	}
	
	IEnumerator WaitForAnimation(float sec) 
	{
		yield return new WaitForSeconds(sec);
		Pokrenuto = false;
	}
	
	IEnumerator updateTiling (double cekaj)
	{
		// Over cekaj real seconds the offset alternates 0.5 and 0.25 as index steps 2, 1, 2; about
		// three frames fit into the 1 s run, then Stanje becomes 7 with the last column, 0.75.
		double sTime = Time.realtimeSinceStartup;		
		
	    while (Time.realtimeSinceStartup < sTime + cekaj)
	    {
	        index += 1;

	        if (index >= 3) index = 1;

	        float vtmp = index / columns;

	        Vector2 offset = new Vector2(vtmp, 0);


	        
	        Prazno[0].transform.GetComponent<Renderer>().material.mainTextureOffset = offset;
					
			yield return new WaitForSeconds(1.0f / framesPerSecond);				
		} 
		Stanje = 7;
		Pokrenuto = false;			
		Prazno[0].transform.GetComponent<Renderer>().material.mainTextureOffset = new Vector2(0.75f, 0f);
	}
	
	// Update is called once per frame
	void Update () {
		
		if (Stanje == 1)
		{
			this.GetComponent<ParticleSystem>().Play();
			// Particles are restarted every frame while Stanje stays 1 waiting for Pokrenuto to
			// clear.
			if (!Pokrenuto)
			{
				Prazno[0].GetComponent<Animation>().Play("BrasnoSkaceNaP");
				Stanje = 2;
			}
		}
		if (Stanje == 4)
		{
			if (!Pokrenuto)
			{
			Prazno[0].GetComponent<Animation>().Play("BrasnoSkace");
			Pokrenuto = false;
			Stanje = 5;
			}
		}
		
		if (Stanje == 6)
		{
			if (!Pokrenuto)
			{
				Pokrenuto = true;
				StartCoroutine(updateTiling(1));
			}
		}
		
		if (Stanje == 7)
		{
			if (!Pokrenuto)
			{
				Prazno[0].GetComponent<Animation>().Play("BrasnoIzCinije");
				Stanje = 8;
				Kuhinja.TrenutnaA++;
			}
		}
		
		
		
		//KLIKOVI
		if(Input.GetMouseButtonDown(0))
		{
		   	Ray ray = kamera.ScreenPointToRay(Input.mousePosition); 

		   	RaycastHit hit;	
			if(Physics.Raycast(ray, out hit))
			{
				//KLIK NA BRASNO
				if(hit.transform == Prazno[0].transform)  
				{		
					za_dugme.Play();
					if (Stanje == 2)
					{
						this.GetComponent<ParticleSystem>().Stop();
						if (!Pokrenuto)
						{
							Prazno[0].GetComponent<Animation>().Play("BrasnoSaP");
							Pokrenuto = true;
							// Pokrenuto stays set for the clip's length, so the next state's
							// action waits until the clip ends.
							StartCoroutine(WaitForAnimation(Prazno[0].GetComponent<Animation>()["BrasnoSaP"].length));
							Stanje = 3;
							Kuhinja.DeloviNaS++;
							Kuhinja.TrenutnaA++;
						}
					}
					if (Stanje == 5)
					{
						za_dugme.Play();
						if (!Pokrenuto)
						{
							Prazno[0].GetComponent<Animation>().Play("BrasnoUCiniju");
							Pokrenuto = true;
							StartCoroutine(WaitForAnimation(Prazno[0].GetComponent<Animation>()["BrasnoUCiniju"].length));
							Stanje = 6;
						}
					}	
				}
				
					
			}	
		}
		
	}
}
