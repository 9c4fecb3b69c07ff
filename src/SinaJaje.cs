/*
 * Moves one clickable egg object, Prazno[5], through a fixed series of animations, using the
 * static step number Stanje and the static busy flag Pokrenuto, which every instance of this class
 * shares. Update plays clips for steps 1, 4 and 7 on its own, starts the sprite cycle for step 6,
 * and handles taps on Prazno[5] in steps 2 and 5. Coroutines clear Pokrenuto when a clip or the
 * cycle ends, and that lets the next step begin.
 */
using UnityEngine;
using System.Collections;

public class SinaJaje : MonoBehaviour {

	public AudioSource za_dugme;
	public GameObject[] Prazno;
	public GameObject DummyJaje;

	/// <summary>
	/// Update acts only on values 1, 2, 4, 5, 6 and 7. Values 0, 3 and 8 trigger nothing here.
	/// </summary>
	public static int Stanje;
	/// <summary>
	/// Each step checks that this is false before it acts, so no step can start while a clip or the
	/// sprite cycle is still running.
	/// </summary>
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
	
	/// <summary>
	/// The tap handler passes in the clip's length, so the busy flag stays set exactly as long as
	/// the clip plays.
	/// </summary>
	IEnumerator WaitForAnimation(float sec) {
		
		yield return new WaitForSeconds(sec); 
		Pokrenuto = false;
		
	}
	
	IEnumerator PauzaSljokice(float sec) {
		
		yield return new WaitForSeconds(sec); 
		// A tap in the meantime has moved the egg on and stopped the sparkles.
		if (Stanje == 2) CrtajSljokice();
		
	}
	
	void CrtajSljokice(){
		
		DummyJaje.GetComponent <ParticleSystem> ().Play();
		
	}

	/// <summary>
	/// Steps index every 1 / framesPerSecond = 0.5 s and sets the offset to index / 6 until cekaj
	/// real seconds pass. Starting from 1, the offsets run 2/6, 3/6, 4/6, 1/6 and so on. With cekaj
	/// 0.6, frames show at about 0 s and 0.5 s. index is a field, so a later run continues from
	/// where this one stopped.
	/// </summary>
	IEnumerator updateTiling(double cekaj) { 
		
		double sTime = Time.realtimeSinceStartup;
		
		while (Time.realtimeSinceStartup < sTime + cekaj) {
			
			index ++; 
			
			if (index >= 5) {
				
				index = 1;
				
			}
			
			float vtmp = index / columns;
			
			Vector2 offset = new Vector2 (vtmp, 0);
			
			Prazno[5].transform.GetComponent <Renderer> ().material.mainTextureOffset = offset;
			
			yield return new WaitForSeconds (1 / framesPerSecond); 
			
		} 
		
		
		
		
		// Setting step 7 and clearing the flag together makes the next Update play the exit clip.
		Stanje = 7;
		Pokrenuto = false;
		Prazno[5].transform.GetComponent <Renderer> ().material.mainTextureOffset = new Vector2 (0.84f, 0);
		
	}
	
	void Update () {

		if (Stanje == 1) {

			if(Pokrenuto == false){
				
				Prazno[5].GetComponent<Animation>().Play ("JajeSkaceNaP"); 
				// The sparkles start after 0.1 s, and only if no tap has already moved the step
				// on.
				StartCoroutine(PauzaSljokice(0.1f)); 
				Stanje = 2;
				
			}
			
		}

		if (Stanje == 4) {
			
			if(Pokrenuto == false){
				
				Prazno[5].GetComponent<Animation>().Play ("JajeSkace"); 
				Pokrenuto = false; 
				Stanje = 5;
				
			}
			
		}

		// The tap sets step 6 while the flag is still true, so this block waits until
		// WaitForAnimation clears it at the end of JajeUCiniju.
		if (Stanje == 6) { 
			
				if (Pokrenuto == false) { 
					
					// The flag is set before the coroutine starts, so later frames in step 6
					// cannot start a second cycle.
					Pokrenuto = true;
					
					StartCoroutine (updateTiling (0.6)); 
					
					
				} 
			
		} 

		if (Stanje == 7) {
			
			if(Pokrenuto == false){
				
				Prazno[5].GetComponent<Animation>().Play ("JajeIzCinije"); 
				Stanje = 8;
				Kuhinja.TrenutnaA++;
				
			}
			
		}
		
		
		if(Input.GetMouseButtonDown(0)) {
			
			
			
			Ray ray = kamera.ScreenPointToRay(Input.mousePosition); 
			
			RaycastHit hit; 
			
			
			
			// Only the first collider the ray hits counts. A tap on anything else does nothing.
			if(Physics.Raycast(ray, out hit)){
				
				if(hit.transform == Prazno[5].transform){

				za_dugme.Play();
					
					if (Stanje == 2) {

						if(Pokrenuto == false){
							DummyJaje.GetComponent <ParticleSystem> ().Stop();   
							Prazno [5].GetComponent<Animation> ().Play ("JajeSaP"); 
							Pokrenuto = true; 
							StartCoroutine (WaitForAnimation ( Prazno [5].GetComponent<Animation> () ["JajeSaP"].length));
							Stanje = 3;
							Kuhinja.DeloviNaS++;
							Kuhinja.TrenutnaA++;
						} 

					}

					// The step-2 block above has already moved Stanje to 3, so a single tap can
					// never run both blocks.
					if (Stanje == 5) {
					
					za_dugme.Play();
					
						if(Pokrenuto == false){
							
							Prazno[5].GetComponent<Animation>().Play ("JajeUCiniju"); 
							Pokrenuto = true; 
							StartCoroutine (WaitForAnimation (Prazno[5].GetComponent<Animation> () ["JajeUCiniju"].length));
							Stanje = 6; 
							
						}
					}

				}
				
			}
			
		}
	
		
	}
}
