/*
 * Runs the cake-decorating stage: a tap on the plate creates a decoration piece from one of four
 * prefabs, and each new piece sits 0.01 lower in z than the one before. Each piece goes into the
 * static list UnduTouch, from which the undo commands remove pieces newest first. Other code
 * drives this class through static strings: RemCom holds a one-shot command (zoom, undo, undoAll,
 * fin) that Update handles and then clears, TouchDelovi and ModelDela choose the next piece, and
 * StanjePolice switches taps from placing pieces to selecting them. On "fin" the pieces are
 * parented to Kuhinja.Torta, the cake is enlarged and hidden, and AnimirajVilu plays the fairy
 * sequence before ieZadnjiMenu opens the last menu.
 */
using UnityEngine;
using System.Collections;
 
public class TouchTorta : MonoBehaviour {
	
	public Camera kamera;
	public float xp;
	public float yp;
	public int cp;
	public GameObject Ploca;
	/// <summary>
	/// Picks the prefab in the placement switch: 1 to 4 map to pfV150, pfV200, pfV256 and pfV512,
	/// and any other value leaves tmpObj holding whatever it last referenced.
	/// </summary>
	public static int ModelDela;
	/// <summary>
	/// Resources path of the texture for the next piece; while it is empty, taps on the plate place
	/// nothing.
	/// </summary>
	public static string TouchDelovi = "";
	/// <summary>
	/// "mrdaj" makes taps select existing pieces instead of placing new ones, and "x" (set on
	/// finish) stops all dragging.
	/// </summary>
	public static string StanjePolice = "";
	public static string RemCom = "";
	/// <summary>
	/// Holds the pieces in placement order, so removing the last entry undoes the newest piece.
	/// </summary>
	public static ArrayList UnduTouch;
	public int UnduTouchBr;
	
	//deo grupe V150
	public GameObject pfV150;
	public GameObject pfV200;
	public GameObject pfV256;
	public GameObject pfV512;

	public Quaternion rot;
	public Vector3 pozicija;
	public Vector3 fingerPos;
	public Vector3 mousePos;
	public Vector3 pozicijaM;

	/// <summary>
	/// Each placement lowers this by 0.01 so pieces never share a depth, e.g. the third piece is
	/// placed at 15.78.
	/// </summary>
	public float PrivremenaZ = 15.8f;	
	public GameObject NoviObjekat;
	public GameObject tmpObj;	
	 
	/// <summary>
	/// Index in UnduTouch of the selected piece, -1 until a selection; dragging and zooming both
	/// require it to be at least 0.
	/// </summary>
	public int SelDeo = -1;
	public int SelDeoOld;
    public Material[] mats;
		
 	public GameObject Background;
 	public GameObject Torta;
 
 	public GameObject PolicaLeva, PolicaDesna;
	public GameObject Recepti, Menu2, Menu, Sporet, Tajmer;
	public GameObject DugmeRecepti;
 	
	private Vector3 screenPoint;
	private Vector3 offset;
	private Vector3 curScreenPoint;
	
	//ZA VILU
	public GameObject goMalaVila;
 	public GameObject goOblkaZvezdica;
 	public GameObject goOblkaZvezdicaTorta;
	public GameObject goVilaAnimacija;
	
	//ZA ZADNJI MENI
	public GameObject goMenuZadnji;
 	
 	
 	/// <summary>
 	/// grabbed is only held while the button is down; grabbedLastValid outlives the press and is
 	/// the target of zoom commands.
 	/// </summary>
 	private Transform grabbed;
    private Transform grabbedLastValid;
 
    /// <summary>
    /// Static fields keep their values from earlier instances, so Start clears them for a new
    /// round.
    /// </summary>
    void Start() {
    
    	UnduTouch = new ArrayList();
 		
		SelDeo = -1;
		TouchDelovi = "";
		ModelDela = -1;
		
		StanjePolice = "";
		
		RemCom = "";
    }

    /// <summary>
    /// Runs as the last step of AnimirajVilu: 4 seconds after the cake reappears, it hands
    /// "PlayAgain" to ZadnjiMenu and swaps the plate for the last menu.
    /// </summary>
    IEnumerator ieZadnjiMenu(){
    	yield return new WaitForSeconds(4f);
    	ZadnjiMenu.RemCom = "PlayAgain";
    	goMenuZadnji.SetActive(true);
    	Ploca.SetActive(false);
    }
    
    IEnumerator AnimirajVilu(){
    	
    	goMalaVila.SetActive(true);
    	goMalaVila.transform.GetChild(0).gameObject.GetComponent<Animation>().Play("VilaZadnjiMeni");
    	
    	// Waits out the clip plus 0.1 seconds so the clip finishes before the fairy object is
    	// hidden.
    	yield return new WaitForSeconds(goMalaVila.transform.GetChild(0).gameObject.GetComponent<Animation>()["VilaZadnjiMeni"].length + 0.1f);
    	
    	goMalaVila.SetActive(false);
    	goOblkaZvezdica.SetActive(true);
    	
    	// Waits 0.3 seconds less than the star clip, so the next step starts before that clip has
    	// quite ended.
    	yield return new WaitForSeconds(goOblkaZvezdica.GetComponent<Animation>()["ZvezdiceO"].length - 0.3f);
    	
    	goOblkaZvezdica.SetActive(false);
    	goVilaAnimacija.SetActive(true);
    	
    	Texture texture = Resources.Load("Vila/1") as Texture;
		goVilaAnimacija.GetComponent<Renderer>().material.mainTexture = texture;

    	int j = 1; 
    	
		// Steps i = 1..6 show frames 1, 2, 3, 4, 3, 2, a back-and-forth cycle of 0.6 seconds at
		// 0.1 seconds per frame.
		for(int i = 1; i < 7; i++){     		
     		switch(i){
     			case 1:j=1;break;
     			case 2:
     			case 6:j=2;break;
     			case 3:
     			case 5:j=3;break;
     			case 4:j=4;break;
     		}
   		
    		texture = Resources.Load("Vila/"+j) as Texture;
      		goVilaAnimacija.GetComponent<Renderer>().material.mainTexture = texture;
      		yield return new WaitForSeconds(0.1f);
      	}
    	
    	goOblkaZvezdicaTorta.SetActive(true);
    	yield return new WaitForSeconds(0.5f);
    	
    	goVilaAnimacija.SetActive(false);
    	// The cake was hidden by the "fin" branch and only reappears here, after the stars over
    	// the cake have shown for 0.5 seconds.
    	Kuhinja.Torta.SetActive(true);
    	
    	StartCoroutine(ieZadnjiMenu());
    
    }
 
    void UpdateHoldDrag() {
        //Drag if holding the left mouse
        if(Input.GetMouseButton(0)) {
            if( grabbed ) {
                Drag();
            }
            else {
                Grab();
            }
        }
        //If stop grabbing and still have a grab, drop it
        else { 
            grabbed = null;
        }
    }
   
    //If no other object grabbed, let's look for a new one
    private void Grab() {
        if(grabbed) { grabbed = null; return; }
        //Shoot the ray to see if an object is caught
        RaycastHit hitO;
        Ray rayO = kamera.ScreenPointToRay (Input.mousePosition);
        if(Physics.Raycast(rayO, out hitO)){
            grabbed = hitO.transform;
            // Only objects tagged "ZaMrdanje!" can be held; any other hit clears grabbed, so the
            // next frame tries again.
            if (grabbed.tag == "ZaMrdanje!") {
            	grabbedLastValid = grabbed;
            	if( Physics.Raycast(rayO, out hitO) ) {
                	// Keeps the gap between the piece's centre and the touch point, e.g. piece at
                	// (2, 3) and hit at (2.5, 3.2) gives offset (-0.5, -0.2), so the piece does
                	// not jump under the finger.
                	offset = grabbed.position - hitO.point;
            	}
            	else { grabbed = null; }
            } else {
            	grabbed = null;
            }
        }
    }
    
    private void Drag() {
    	//Drag from the same point where Grab()
        RaycastHit hit;
        Ray rayO = kamera.ScreenPointToRay (Input.mousePosition);
        if(Physics.Raycast(rayO, out hit)){ 
           	// The z is kept, so dragging never changes the stacking depth set at placement.
           	float Z = grabbed.position.z;
            grabbed.position = new Vector3(hit.point.x + offset.x, hit.point.y + offset.y, Z);
        }
    }

	/// <summary>
	/// Destroys and removes the newest piece; a null or empty list is left alone.
	/// </summary>
	void Unisti(){
     if(UnduTouch != null && UnduTouch.Count > 0)
     {
 		tmpObj = (GameObject)UnduTouch[UnduTouch.Count-1];
        Destroy(tmpObj);
        UnduTouch.RemoveAt(UnduTouch.Count-1);               		
     }
	}
 
    void Update () {
    
    	if (RemCom == "zoomin") {
    	RemCom = "";
    		// SelDeo stays -1 until a decoration is selected, so grabbedLastValid is not used
    		// before that, nor after an undo has destroyed it.
    		if (SelDeo > -1 && grabbedLastValid) {
    			// Each "zoomin" command adds 0.01 to all three scale axes of the last piece.
    			grabbedLastValid.localScale = new Vector3(grabbedLastValid.localScale.x+0.01f, grabbedLastValid.localScale.y+0.01f, grabbedLastValid.localScale.z+0.01f);
    		}
    	}	
    	
    	if (RemCom == "zoomout") {
    	RemCom = "";
    		if (SelDeo > -1 && grabbedLastValid) {
    			// Mathf.Abs keeps the scale from going negative: a scale of 0.005 becomes
    			// abs(-0.005) = 0.005.
    			grabbedLastValid.localScale = new Vector3(Mathf.Abs(grabbedLastValid.localScale.x-0.01f), Mathf.Abs(grabbedLastValid.localScale.y-0.01f), Mathf.Abs(grabbedLastValid.localScale.z-0.01f));
    		}
    	}	
    	
       	if(RemCom == "fin") {
       		Debug.Log("FINISH PRIKAZI BANNER");
       		RemCom = "";
       		StanjePolice = "x";
			TouchDelovi = "";
			
			// Clearing both grabs stops later zoom or drag input from moving pieces on the
			// finished cake.
			grabbedLastValid = null;
            grabbed = null;
       		
       		PolicaLeva.SetActive(false);
			PolicaDesna.SetActive(false);
			Recepti.SetActive(false);
			Menu2.SetActive(false);
			Sporet.SetActive(false);
			Menu.SetActive(false);
			Tajmer.SetActive(false);
			
			kamera.orthographicSize = 24;
			kamera.transform.localPosition = new Vector3(kamera.transform.localPosition.x, kamera.transform.localPosition.y+0.7f, kamera.transform.localPosition.z);
			
			Texture texture = Resources.Load(Kuhinja.strPromeniPozadinu) as Texture;
			Background.GetComponent<Renderer>().material.mainTexture = texture;
			
			if(UnduTouch != null)
     		{
     			// Parenting every piece to Kuhinja.Torta again makes the 1.5 scale and the hiding
     			// below apply to all of them.
     			for(int i = 0; i < UnduTouch.Count; i++){
 					tmpObj = (GameObject)UnduTouch[i];
 					tmpObj.transform.parent = Kuhinja.Torta.transform;
     			}
     		}
			
			// Only x and y are scaled by 1.5; z keeps its value.
			Kuhinja.Torta.transform.localScale = new Vector3(Kuhinja.Torta.transform.localScale.x*1.5f, Kuhinja.Torta.transform.localScale.y*1.5f, Kuhinja.Torta.transform.localScale.z);
			Kuhinja.Torta.SetActive(false);
			
			StartCoroutine(AnimirajVilu());
			
			// Cake types 5 and 6 get fixed positions; other types keep theirs.
			if (Kuhinja.PromeniTortu == 5){
				Debug.Log("torta:"+Kuhinja.PromeniTortu);
				Kuhinja.Torta.transform.localPosition = new Vector3(9f, -5f, 16f);
			}
			
			if (Kuhinja.PromeniTortu == 6){
				Debug.Log("torta:"+Kuhinja.PromeniTortu);
				Kuhinja.Torta.transform.localPosition = new Vector3(6.5f, -7f, 16f);
			}
			
		}
       	
       	// "undo" removes one piece, the one placement that each entry stands for.
       	if(RemCom == "undo2") {
       		RemCom = "";
        	Unisti();
       	} 
    
    	if(RemCom == "undo") {
    		RemCom = "";	
        	Unisti();
    	}
    
       	if(RemCom=="undoAll") {
    		RemCom = "";
     		int i=(UnduTouch.Count-1);
     		// Walks from the last index down, so RemoveAt never shifts an entry that is still to
     		// be visited; an empty list gives j = -1 and the loop does not run.
     		for(int j=i;j!=-1;j-=1){
 				tmpObj = (GameObject)UnduTouch[j];
 				Debug.Log("undoAll:"+j);  					
                Destroy(tmpObj);
                UnduTouch.RemoveAt(j);
     		}
     		
        	Ploca.transform.position = new Vector3(Ploca.transform.position.x, Ploca.transform.position.y, 21);
        } 
    
    	// Dragging needs a selected piece and is switched off once "fin" has set StanjePolice to
    	// "x".
    	if (SelDeo > -1 && StanjePolice != "x") {
    		UpdateHoldDrag();
    	}
    
    	if(Input.GetMouseButtonDown(0)){ 
			Ray rayO = kamera.ScreenPointToRay (Input.mousePosition);
			RaycastHit hitO;
			if(Physics.Raycast(rayO,out hitO)){
				if (StanjePolice == "mrdaj") {
					Texture texturem = Resources.Load("empty2") as Texture;
					Texture texturee = Resources.Load("empty2") as Texture;
        			
        			// Selection only works when the trenutniKrug entry at trenutnaStrelica - 1 is
        			// 13 or once trenutnaStrelica is above 17, so trenutnaStrelica must be at
        			// least 1 here.
        			if (Kuhinja.trenutniKrug[Kuhinja.trenutnaStrelica-1] == 13 || Kuhinja.trenutnaStrelica > 17){
						for (int i = 0; i < UnduTouch.Count; i++) {
							tmpObj = (GameObject)UnduTouch[i];
                			mats=tmpObj.GetComponent<Renderer>().materials;
                			// Every piece gets a texture on material 0; the one that was hit
                			// becomes SelDeo and the zoom target, and it advances trenutnaStrelica
                			// and sends the new value to Recepti.
                			if(hitO.transform == tmpObj.transform) {
                			    grabbedLastValid = tmpObj.transform;
                				SelDeo = i;
                				mats[0].mainTexture=texturem;
                				
                				Kuhinja.trenutnaStrelica++;
								Recepti.SendMessage("Strelica", Kuhinja.trenutnaStrelica);
	
                				} else {
                				mats[0].mainTexture=texturee;
                			}
						} 
        			} 
        			
				}
				else { 
					if(hitO.transform == Ploca.transform) {
					
						if (Menu2.activeSelf == false) {
						
							// Placing advances the counter under the matching rule with entry 12;
							// Recepti receives 18 first and then the new counter value.
							if (Kuhinja.trenutniKrug[Kuhinja.trenutnaStrelica-1] == 12 || Kuhinja.trenutnaStrelica > 17){
								Recepti.SendMessage("Strelica", 18);
								Kuhinja.trenutnaStrelica++;
								Recepti.SendMessage("Strelica", Kuhinja.trenutnaStrelica);
							}
													
							cp = Input.touchCount;								
							if (TouchDelovi == "") { } else {
							
								switch (ModelDela) {
									case 1: tmpObj = pfV150; break;
									case 2: tmpObj = pfV200; break;
									case 3: tmpObj = pfV256; break;
									case 4: tmpObj = pfV512; break;
								}
						
								fingerPos = Input.mousePosition;
			        			xp = fingerPos.x;
			        			yp = fingerPos.y;
			        			
			        			pozicija = kamera.ScreenToWorldPoint(fingerPos);
						   		// The z from the screen point is replaced by PrivremenaZ, so only
						   		// the screen x and y decide where the piece lands.
						   		pozicija.z = PrivremenaZ;
						   		
						   		rot = Quaternion.Euler(90, 180, 0);
						   		Texture texture = Resources.Load(TouchDelovi) as Texture;
						   		Texture texturee = Resources.Load("empty2") as Texture;
						   		
				   				NoviObjekat = (GameObject)Instantiate(tmpObj, pozicija, rot);
				   				NoviObjekat.transform.position = new Vector3(pozicija.x, pozicija.y, PrivremenaZ);
				   				
                				Material[] mats2=NoviObjekat.GetComponent<Renderer>().materials;
                				Component c = DeloviKlik.ZadnjiKliknutiDeo.transform.GetComponent(typeof(pCene));
                				
                				NoviObjekat.transform.parent = Kuhinja.Torta.transform;				    
	      						// The prefab must have at least two materials: slot 0 gets
	      						// "empty2" and slot 1 gets the chosen texture.
	      						mats2[0].mainTexture=texturee;
				   				mats2[1].mainTexture=texture; 	
				   				
			    				// A new piece becomes the zoom target right away, but dragging
			    				// still waits for SelDeo to be set by a selection.
			    				grabbedLastValid = NoviObjekat.transform;      				
					
					            if(UnduTouch == null) {
                					NoviObjekat.SetActive(false);
                					UnduTouch.Add(NoviObjekat);
                					UnduTouch.Add(NoviObjekat);
        						} else {
            						UnduTouch.Add(NoviObjekat);
        						}
     						
     							// Counts placements and is not lowered by undo.
     							UnduTouchBr++;
        						PrivremenaZ = PrivremenaZ - 0.01f;					       			
								}
						} else {
							// A tap on the plate while Menu2 is showing places nothing and only
							// records -1 as the touch position.
							xp = -1;
							yp = -1;
						}					
					}	
				}						
				
			}
		}		
    }
}
