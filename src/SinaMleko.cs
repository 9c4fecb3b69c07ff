/*
 * Moves the milk object Prazno[2] through a tap-driven series of animations. The step is kept in
 * the static Stanje, and the busy flag Pokrenuto is static and shared by every instance. Update
 * plays clips in steps 1, 4 and 7 and starts the sprite cycle in step 6. Taps on Prazno[2] advance
 * steps 2 and 5. The coroutines clear the flag when a clip or the cycle finishes, and that
 * releases the next step.
 */
using UnityEngine;
using System.Collections;

public class SinaMleko : MonoBehaviour {

	public AudioSource za_dugme;
	public GameObject[] Prazno;

	public static int Stanje;
	public static bool Pokrenuto;
	
	public Camera kamera;
	private Animation neka; 
	/// <summary>
	/// Four columns, so each sprite frame covers a quarter of the texture width.
	/// </summary>
	public static float columns = 4;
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
	/// Changes frame every 0.5 s until cekaj real seconds pass. With cekaj 1, frames show at about
	/// 0 s and 0.5 s, and possibly at 1.0 s depending on frame timing.
	/// </summary>
	IEnumerator updateTiling(double cekaj) { 
		
		double sTime = Time.realtimeSinceStartup;
		
		while (Time.realtimeSinceStartup < sTime + cekaj) {
			
			index ++; 
			
			// Wrapping to 1 makes index alternate between 2 and 1, giving offsets 0.5 and 0.25.
			if (index >= 3) {
				
				index = 1;
				
			}
			
			float vtmp = index / columns;
			
			Vector2 offset = new Vector2 (vtmp, 0);
			
			Prazno[2].transform.GetComponent <Renderer> ().material.mainTextureOffset = offset;
			
			yield return new WaitForSeconds (1 / framesPerSecond); 
			
		} 
		
		
		
		
		Stanje = 7;
		Pokrenuto = false;
		// 0.75 is 3/4, the offset of the last of the four columns.
		Prazno[2].transform.GetComponent <Renderer> ().material.mainTextureOffset = new Vector2 (0.75f, 0);
		
	}
	
	void Update () {
		
		if (Stanje == 1) {
				
				// Play is repeated on every frame while step 1 holds.
				GetComponent <ParticleSystem> ().Play();
			
				if(Pokrenuto == false){
					
					Prazno[2].GetComponent<Animation>().Play ("MlekoSkaceNaP"); 
					Stanje = 2;
					
				}

		}
		
		if (Stanje == 4) {
			
			if(Pokrenuto == false){
				
				Prazno[2].GetComponent<Animation>().Play ("MlekoSkace"); 
				Pokrenuto = false; 
				Stanje = 5;
				
			}
			
		}
		
		if (Stanje == 6) { 
			
			// The step-5 tap leaves the flag set, so this waits until MlekoUCiniju has finished.
			if (Pokrenuto == false) { 
				
				Pokrenuto = true;
				
				StartCoroutine (updateTiling (1)); 
				
				
			} 
			
		} 
		
		if (Stanje == 7) {
			
			if(Pokrenuto == false){
				
				Prazno[2].GetComponent<Animation>().Play ("MlekoIzCinije"); 
				Stanje = 8;
				Kuhinja.TrenutnaA++;
				
			}
			
		}
		
		
		if(Input.GetMouseButtonDown(0)) {
			
			
			
			Ray ray = kamera.ScreenPointToRay(Input.mousePosition); 
			
			RaycastHit hit; 
			
			
			
			if(Physics.Raycast(ray, out hit)){
				
				if(hit.transform == Prazno[2].transform){
					
					za_dugme.Play();
					
					if (Stanje == 2) {

							// This is outside the flag check, so the particles stop even when the
							// tap is ignored.
							GetComponent <ParticleSystem> ().Stop();

							if(Pokrenuto == false){
								Prazno [2].GetComponent<Animation> ().Play ("MlekoSaP"); 
								Pokrenuto = true; 
								StartCoroutine (WaitForAnimation ( Prazno [2].GetComponent<Animation> () ["MlekoSaP"].length));
								Stanje = 3;
								Kuhinja.DeloviNaS++;
								Kuhinja.TrenutnaA++;
							} 

					}
					
					// The step-2 block sets step 3 first, so one tap runs at most one of the two
					// blocks.
					if (Stanje == 5) {
						
						za_dugme.Play();
						
						if(Pokrenuto == false){
							
							Prazno[2].GetComponent<Animation>().Play ("MlekoUCiniju"); 
							Pokrenuto = true; 
							StartCoroutine (WaitForAnimation (Prazno[2].GetComponent<Animation> () ["MlekoUCiniju"].length));
							Stanje = 6; 
							
						}
					}
					
				}
				
			}
			
		}
		
		
	}
}
