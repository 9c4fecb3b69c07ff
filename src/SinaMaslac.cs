/*
 * Moves the butter object Prazno[4] through a tap-driven series of animations. Its step lives in
 * the static Stanje, and a static busy flag Pokrenuto is shared by every instance. Update starts
 * clips for steps 1, 4 and 7, runs the sprite cycle in step 6, and takes taps on Prazno[4] in
 * steps 2 and 5. WaitForAnimation and updateTiling clear the flag, which releases the next step.
 */
using UnityEngine;
using System.Collections;

public class SinaMaslac : MonoBehaviour {

	public AudioSource za_dugme;
	public GameObject[] Prazno;

	public static int Stanje;
	public static bool Pokrenuto;
	
	public Camera kamera;
	private Animation neka; 
	public static float columns = 6;
	public static float rows = 1;
	public static float framesPerSecond = 2; 
	private float index = 1;

	void Start(){
		
		Stanje = 0;
		Pokrenuto = false;
		
	}

	IEnumerator WaitForAnimation(float sec) {
		
		yield return new WaitForSeconds(sec); 
		Pokrenuto = false;
		
	}

	/// <summary>
	/// Advances index through 2, 3, 4, 5, 1 and so on, setting the offset to index / 6 every 0.5 s
	/// until cekaj real seconds pass. With cekaj 1.1, a first run shows 2/6, 3/6 and 4/6 at about
	/// 0, 0.5 and 1.0 s. It then sets step 7, clears the flag and sets the final offset.
	/// </summary>
	IEnumerator updateTiling(double cekaj) { 
		
		double sTime = Time.realtimeSinceStartup;
		
		while (Time.realtimeSinceStartup < sTime + cekaj) {
			
			index ++; 
			
			if (index >= 6) {
				
				index = 1;
				
			}
			
			float vtmp = index / columns;
			
			Vector2 offset = new Vector2 (vtmp, 0);
			
			Prazno[4].transform.GetComponent <Renderer> ().material.mainTextureOffset = offset;
			
			yield return new WaitForSeconds (1 / framesPerSecond); 
			
		} 
		
		
		
		
		Stanje = 7;
		Pokrenuto = false;
		Prazno[4].transform.GetComponent <Renderer> ().material.mainTextureOffset = new Vector2 (0.8f, 0);
		
	}
	
	void Update () {
		
		if (Stanje == 1) {

				// Play is called on every frame in which step 1 is seen.
				GetComponent <ParticleSystem> ().Play();
			
				if(Pokrenuto == false){
					
					Prazno[4].GetComponent<Animation>().Play ("MaslacSkaceNaP"); 
					Stanje = 2;
					
				}

		}
		
		if (Stanje == 4) {
			
			if(Pokrenuto == false){
				
				Prazno[4].GetComponent<Animation>().Play ("MaslacSkace"); 
				Pokrenuto = false; 
				Stanje = 5;
				
			}
			
		}
		
		if (Stanje == 6) { 
			
			// The tap enters step 6 with the flag still set, so the cycle waits for the
			// MaslacUCiniju clip to end.
			if (Pokrenuto == false) { 
				
				Pokrenuto = true;
				
				StartCoroutine (updateTiling (1.1)); 
				
				
			} 
			
		} 
		
		if (Stanje == 7) {
			
			if(Pokrenuto == false){
				
				Prazno[4].GetComponent<Animation>().Play ("MaslacIzCinije"); 
				Stanje = 8;
				// Step 8 has no handler here, so this increment runs once per pass.
				Kuhinja.TrenutnaA++;
				
			}
			
		}
		
		
		if(Input.GetMouseButtonDown(0)) {
			
			
			
			Ray ray = kamera.ScreenPointToRay(Input.mousePosition); 
			
			RaycastHit hit; 
			
			
			
			if(Physics.Raycast(ray, out hit)){
				
				if(hit.transform == Prazno[4].transform){
					
					za_dugme.Play();
					
					if (Stanje == 2) {

							// This sits outside the flag check, so the particles stop on any tap
							// in step 2, even a tap that is ignored while a clip plays.
							GetComponent <ParticleSystem> ().Stop();

							if(Pokrenuto == false){
								Prazno [4].GetComponent<Animation> ().Play ("MaslacSaP"); 
								Pokrenuto = true; 
								// The clip length read from the Animation state holds the flag for
								// exactly as long as MaslacSaP runs.
								StartCoroutine (WaitForAnimation ( Prazno [4].GetComponent<Animation> () ["MaslacSaP"].length));
								Stanje = 3;
								Kuhinja.DeloviNaS++;
								Kuhinja.TrenutnaA++;
							} 

					}
					
					// The step-2 block sets step 3 first, so one tap never runs both blocks.
					if (Stanje == 5) {
						
						if(Pokrenuto == false){
							
							Prazno[4].GetComponent<Animation>().Play ("MaslacUCiniju"); 
							Pokrenuto = true; 
							StartCoroutine (WaitForAnimation (Prazno[4].GetComponent<Animation> () ["MaslacUCiniju"].length));
							Stanje = 6; 
							
						}
					}
					
				}
				
			}
			
		}
		
		
	}
}
