/*
 * Moves the mixer object Prazno[6] through a tap-driven series of animations. The step is kept in
 * the static Stanje, and the static busy flag Pokrenuto is shared by all instances. Update plays
 * clips for steps 1, 4 and 7 and runs the sprite cycle in step 6. Taps on Prazno[6] advance steps
 * 2 and 5. The coroutines clear the flag when a clip or the cycle ends, and the next step waits on
 * that.
 */
using UnityEngine;
using System.Collections;

public class SinaMikser : MonoBehaviour {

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
	/// The deadline uses unscaled realtimeSinceStartup, while WaitForSeconds uses scaled time, so a
	/// change to Time.timeScale changes how many frames run. At normal speed with cekaj 1.5, frames
	/// show at about 0, 0.5 and 1.0 s, and a fourth frame depends on frame timing.
	/// </summary>
	IEnumerator updateTiling(double cekaj) { 
		
		double sTime = Time.realtimeSinceStartup;
		
		while (Time.realtimeSinceStartup < sTime + cekaj) {
			
			index ++; 
			
			// Wrapping to 2 makes the frames alternate between index 2 and 3, which gives offsets
			// 2/6 and 3/6, that is 0.333 and 0.5.
			if (index >= 4) {
				
				index = 2;
				
			}
			
			float vtmp = index / columns;
			
			Vector2 offset = new Vector2 (vtmp, 0);
			
			Prazno[6].transform.GetComponent <Renderer> ().material.mainTextureOffset = offset;
			
			yield return new WaitForSeconds (1 / framesPerSecond); 
			
		} 
		
		
		
		
		// Setting step 7 and clearing the flag here hands control to the exit-clip block in
		// Update.
		Stanje = 7;
		Pokrenuto = false;
		Prazno[6].transform.GetComponent <Renderer> ().material.mainTextureOffset = new Vector2 (0.84f, 0);
	
		
	}
	
	void Update () {
		
		if (Stanje == 1) {
				
				// Particles play on this object's own system for each frame in step 1.
				GetComponent <ParticleSystem> ().Play();
			
			if(Pokrenuto == false){
				
				Prazno[6].GetComponent<Animation>().Play ("MikserSkaceNaP"); 
				Stanje = 2;
				
			}
			
		}
		
		if (Stanje == 4) {
			
			if(Pokrenuto == false){
				
				Prazno[6].GetComponent<Animation>().Play ("MikserSkace"); 
				Pokrenuto = false; 
				Stanje = 5;
				
			}
			
		}
		
		if (Stanje == 6) { 
			
			// The tap sets step 6 while the flag is still true, so the cycle begins only after
			// MikserUCiniju ends.
			if (Pokrenuto == false) { 
				
				Pokrenuto = true;
				
				StartCoroutine (updateTiling (1.5)); 
				
				
			} 
			
		} 
		
		if (Stanje == 7) {
			
			if(Pokrenuto == false){
				
					Prazno[6].GetComponent<Animation>().Play ("MikserIzCinije"); 
					Stanje = 8;
					Kuhinja.TrenutnaA++;
				Debug.Log("Mikser "+ Kuhinja.TrenutnaA);

			}
			
		}
		
		
		if(Input.GetMouseButtonDown(0)) {
			
			
			
			Ray ray = kamera.ScreenPointToRay(Input.mousePosition); 
			
			RaycastHit hit; 
			
			
			
			if(Physics.Raycast(ray, out hit)){
				
				if(hit.transform == Prazno[6].transform){
					
					za_dugme.Play();
					
					if (Stanje == 2) {
						
							// This runs before the flag check, so the particles stop even when the
							// tap is ignored.
							GetComponent <ParticleSystem> ().Stop();

							if(Pokrenuto == false){
								Prazno [6].GetComponent<Animation> ().Play ("MikserSaP"); 
								Pokrenuto = true; 
								StartCoroutine (WaitForAnimation ( Prazno [6].GetComponent<Animation> () ["MikserSaP"].length));
								Stanje = 3;
								Kuhinja.DeloviNaS++;
								Kuhinja.TrenutnaA++;
							} 

					}
					
					// By this point the step-2 block has set Stanje to 3, so it cannot also run
					// this block.
					if (Stanje == 5) {
						
						za_dugme.Play();
						
						if(Pokrenuto == false){
							
							Prazno[6].GetComponent<Animation>().Play ("MikserUCiniju"); 
							Pokrenuto = true; 
							StartCoroutine (WaitForAnimation (Prazno[6].GetComponent<Animation> () ["MikserUCiniju"].length));
							Stanje = 6; 
							
						}
					}
					
				}
				
			}
			
		}
		
		
	}
}
