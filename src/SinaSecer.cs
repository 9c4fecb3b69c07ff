/*
 * Moves the sugar object Prazno[3] through a tap-driven series of animations. The step is held in
 * the static Stanje, and the busy flag Pokrenuto is shared by all instances. Update plays clips in
 * steps 1, 4 and 7 and runs the sprite cycle in step 6. Taps on Prazno[3] advance steps 2 and 5,
 * and a delayed coroutine starts sparkles on DummySecer. The other coroutines clear the flag when
 * clips end, which lets the following step proceed.
 */
using UnityEngine;
using System.Collections;

public class SinaSecer : MonoBehaviour {

	public AudioSource za_dugme;
	public GameObject[] Prazno;
	public GameObject DummySecer;
	
	/// <summary>
	/// Values 0, 3 and 8 have no handler in Update, so the object sits still in those steps.
	/// </summary>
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
	
	/// <summary>
	/// Given the clip length, this keeps later steps waiting until that clip has finished.
	/// </summary>
	IEnumerator WaitForAnimation(float sec) {
		
		yield return new WaitForSeconds(sec); 
		Pokrenuto = false;
		
	}
	
	IEnumerator PauzaSljokice(float sec) {
		
		yield return new WaitForSeconds(sec); 
		// A tap in the meantime has moved the sugar on and stopped the sparkles.
		if (Stanje == 2) CrtajSljokice();
		
	}
	
	void CrtajSljokice(){
		
		DummySecer.GetComponent <ParticleSystem> ().Play();
		
	}
	
	/// <summary>
	/// Changes frame every 0.5 s until cekaj real seconds pass. Starting from index 1, the frames
	/// alternate 2 and 3, giving offsets 2/6 and 3/6. With cekaj 0.8, frames show at about 0 s and
	/// 0.5 s. It then sets step 7 and clears the flag.
	/// </summary>
	IEnumerator updateTiling(double cekaj) { 
		
		double sTime = Time.realtimeSinceStartup;
		
		while (Time.realtimeSinceStartup < sTime + cekaj) {
			
			index ++; 
			
			if (index >= 4) {
				
				index = 2;
				
			}
			
			float vtmp = index / columns;
			
			Vector2 offset = new Vector2 (vtmp, 0);
			
			Prazno[3].transform.GetComponent <Renderer> ().material.mainTextureOffset = offset;
			
			yield return new WaitForSeconds (1 / framesPerSecond); 
			
		} 
		
		
		
		
		Stanje = 7;
		Pokrenuto = false;
		Prazno[3].transform.GetComponent <Renderer> ().material.mainTextureOffset = new Vector2 (0.84f, 0);
		
	}
	
	void Update () {
		
		if (Stanje == 1) {
			
			if(Pokrenuto == false){
				
				Prazno[3].GetComponent<Animation>().Play ("SecerSkaceNaP"); 
				// Sparkles appear 0.1 s later, and only if step 2 still holds at that moment.
				StartCoroutine(PauzaSljokice(0.1f)); 
				Stanje = 2;
				
			}
			
		}
		
		if (Stanje == 4) {
			
			if(Pokrenuto == false){
				
				Prazno[3].GetComponent<Animation>().Play ("SecerSkace"); 
				Pokrenuto = false; 
				Stanje = 5;
				
			}
			
		}
		
		if (Stanje == 6) { 
			
			// The tap enters step 6 with the flag already set, so the cycle starts only once
			// SecerUCiniju has ended.
			if (Pokrenuto == false) { 
				
				// Setting the flag before starting the coroutine stops later frames from launching
				// a second cycle.
				Pokrenuto = true;
				
				StartCoroutine (updateTiling (0.8)); 
				
				
			} 
			
		} 
		
		if (Stanje == 7) {
			
			if(Pokrenuto == false){
				
				// The move to step 8 makes this clip and the counter increment run only once.
				Prazno[3].GetComponent<Animation>().Play ("SecerIzCinije"); 
				Stanje = 8;
				Kuhinja.TrenutnaA++;
				
			}
			
		}
		
		
		if(Input.GetMouseButtonDown(0)) {
			
			
			
			Ray ray = kamera.ScreenPointToRay(Input.mousePosition); 
			
			RaycastHit hit; 
			
			
			
			if(Physics.Raycast(ray, out hit)){
				
				if(hit.transform == Prazno[3].transform){
					
					za_dugme.Play();
					
					if (Stanje == 2) {
						
						if(Pokrenuto == false){
							Prazno [3].GetComponent<Animation> ().Play ("SecerSaP"); 
							// The particles stop only when the tap is accepted. A tap that arrives
							// during a clip leaves them running.
							DummySecer.GetComponent <ParticleSystem> ().Stop();  
							Pokrenuto = true; 
							StartCoroutine (WaitForAnimation ( Prazno [3].GetComponent<Animation> () ["SecerSaP"].length));
							Stanje = 3;
							Kuhinja.DeloviNaS++;
							Kuhinja.TrenutnaA++;
						} 
						
					}
					
					// The step-2 block has already moved Stanje to 3, so a single tap cannot also
					// trigger this block.
					if (Stanje == 5) {
						
						za_dugme.Play();
						
						if(Pokrenuto == false){
							
							Prazno[3].GetComponent<Animation>().Play ("SecerUCiniju"); 
							Pokrenuto = true; 
							StartCoroutine (WaitForAnimation (Prazno[3].GetComponent<Animation> () ["SecerUCiniju"].length));
							Stanje = 6; 
							
						}
					}
					
				}
				
			}
			
		}
		
		
	}
}
