/*
 * Applies selections from seven categories of decoration buttons to the cake object in
 * Kuhinja.Torta. A selection loads a texture from Resources, shows or hides a child object, or
 * stages a part on the shelves through TouchTorta's static fields. Update picks a button either by
 * a mouse ray hit or by a one-frame random pick requested through the static RemCom and RemComNum.
 * Each category's loop then compares that pick against its own buttons. Asset paths join putanja,
 * the cake folder read once in Start, with a part name and the one-based button number. A
 * selection hides Menu2, sends Strelica to Recepti and may set PolicaMenu's static command, while
 * PolicaMenu's random counter is stepped down every frame.
 */
using UnityEngine;

public class DeloviKlik : MonoBehaviour {
	
	/// <summary>
	/// Each array holds one category's buttons, and the button at index i loads the asset numbered
	/// i+1. The order 0..6 of these arrays is the category number used by numRandom, DugmiciCount
	/// and Aktiv.
	/// </summary>
	public GameObject[] DugmiciBoje;
	public GameObject[] DugmiciNebo;
	public GameObject[] DugmiciDvorac;
	public GameObject[] DugmiciZamak;
	public GameObject[] DugmiciDrvece;
	public GameObject[] DugmiciBombone;
	public GameObject[] DugmiciZbun;
	public GameObject Menu2;
	public GameObject Torta;
	public GameObject Nebo;
	public GameObject Dvorac;
	public GameObject PolicaLeva;
	public GameObject PolicaDesna;
	public GameObject SlikaNaPolici;
	public Camera kamera;
	/// <summary>
	/// One flag per category, indexed like numRandom. A selected category whose flag is "1" sends
	/// "KlikX" to PolicaMenu, which with these defaults means categories 3 to 6. It needs seven
	/// entries, since any category 0..6 can index it.
	/// </summary>
	public string[] Aktiv = {"0","0","0","1","1","1","1"};
	/// <summary>
	/// Cake folder prefix such as "Torta1/". The dvorac, zamak and drvece handlers act only for the
	/// six values "Torta1/" to "Torta6/".
	/// </summary>
	public string putanja=string.Empty;
	
	/// <summary>
	/// Static command polled by Update every frame. The value "random" requests a random pick in
	/// category RemComNum and is cleared on the frame it is seen.
	/// </summary>
	public static string RemCom = string.Empty;
	public static int RemComNum;
	
	/// <summary>
	/// fRandom is true only during the frame in which a random pick is applied. fRandom2 carries
	/// that fact forward to the rndCount block of a later frame.
	/// </summary>
	private bool fRandom;
	private bool fRandom2;
	/// <summary>
	/// Static, so it can be read elsewhere; it is reset to null in Start and overwritten by every
	/// button that matches.
	/// </summary>
	public static GameObject ZadnjiKliknutiDeo;
	
	/// <summary>
	/// Per category, the button index picked randomly for this frame, or -1 for none. Since -1
	/// never equals a loop index, in that state only ray hits match.
	/// </summary>
	private int[] numRandom;
	
	/// <summary>
	/// Category of the last button matched this frame, or -1 if none; it indexes Aktiv after the
	/// loops.
	/// </summary>
	private int KlikMenuDugme;
	
	public GameObject Recepti;
	
	void Start () 
	{
		numRandom = new int[7];
		for (int i = 0; i < 7; i++) 
		{
			numRandom[i] = -1;		
		}
		
		// The folder is captured once, so a later change to Kuhinja.strPromeniTortu is not seen
		// here, whereas the sky handler reads Kuhinja.PromeniTortu live.
		putanja=Kuhinja.strPromeniTortu;
		
		fRandom = false;
		ZadnjiKliknutiDeo = null;
	}
	
	/// <summary>
	/// Returns the button count of category dugme, numbered as in Aktiv; for example 4 gives
	/// DugmiciDrvece.Length. Any number outside 0..6 yields 1.
	/// </summary>
	private int DugmiciCount(int dugme)
	{
		int kol = 1;
		switch(dugme)
		{
			case 0:
				kol = DugmiciBoje.Length;
				break;
			case 1:
				kol = DugmiciNebo.Length;
				break;
			case 2:
				kol = DugmiciDvorac.Length;
				break;
			case 3:
				kol = DugmiciZamak.Length;
				break;
			case 4:
				kol = DugmiciDrvece.Length;
				break;
			case 5:
				kol = DugmiciBombone.Length;
				break;
			case 6:
				kol = DugmiciZbun.Length;
				break;
		}
		return kol;
	}
	
	
	/// <summary>
	/// Runs in order: the random request, the selection pass, the rndCount block, then clearing of
	/// the one-frame state. numRandom must still hold the pick during the loops, and fRandom2 is
	/// set only after the rndCount block has read it.
	/// </summary>
	void Update () 
	{
		if (RemCom.Equals("random"))
		{
			RemCom = string.Empty;
			numRandom = new int[7];
			for (int i = 0; i < 7; i++) 
			{
				numRandom[i] = -1;		
			}
  			
		    // RemComNum picks the category 0..6 in the same order as DugmiciCount; a value outside
		    // 0..6 would throw on numRandom[RemComNum].
			// Random.Range with ints excludes the upper bound, so the pick is 0..Length-1; for an
			// empty array Range(0,0) returns 0, which matches no button.
			numRandom[RemComNum] = UnityEngine.Random.Range(0, DugmiciCount(RemComNum));
			
			fRandom = true;
		}
		// A random pick enters the selection pass without a click, and the ray is still cast from
		// the current mouse position.
		if(Input.GetMouseButtonDown(0) || fRandom)
		{
			Debug.Log(putanja);
			
			KlikMenuDugme = -1;
			
			Ray puck;
			puck=kamera.ScreenPointToRay(Input.mousePosition);
			RaycastHit pogodjen;
			
			// With fRandom set, the loops run even when the ray misses, so the picked button
			// matches through its numRandom entry.
			if(Physics.Raycast(puck,out pogodjen) || fRandom)
			{
				// Each loop checks every button of its category. If several buttons match, the
				// later one decides ZadnjiKliknutiDeo and KlikMenuDugme.
				for(int i=0;i<DugmiciBoje.Length;i++)
				{
					if(pogodjen.transform==DugmiciBoje[i].transform || numRandom[0]==i)
					{
						ZadnjiKliknutiDeo=DugmiciBoje[i];
						KlikMenuDugme = 0;
						
						// The colour replaces the main texture of the cake renderer itself; for
						// putanja "Torta1/" and i = 2 the path is "Torta1/boje-3".
						Kuhinja.Torta.GetComponent<Renderer>().material.mainTexture = Resources.Load(putanja+"boje-"+(i+1)) as Texture;
						Menu2.SetActive(false);
						
						Recepti.SendMessage("Strelica",Kuhinja.trenutnaStrelica);
					}
				}
				
				for(int i=0;i<DugmiciNebo.Length;i++)
				{
					if(pogodjen.transform==DugmiciNebo[i].transform || numRandom[1]==i)
					{
						Debug.Log("KliknutiNEbo"+i);
						ZadnjiKliknutiDeo=DugmiciNebo[i];
						KlikMenuDugme = 1;
						
						Debug.Log("DugmiciNeboO"+(i+1));
						
						// Kuhinja.PromeniTortu 1..6 selects the child named Nebo, Nebo2 ... Nebo6,
						// and any other value keeps "Nebo". The child must exist, because
						// Transform.Find returns null when it does not.
						string str = "Nebo";
						switch(Kuhinja.PromeniTortu)
						{	
							case 1:
								str = "Nebo";
							break;
							case 2:
								str = "Nebo2";
							break;
							case 3:
								str = "Nebo3";
							break;
							case 4:
								str = "Nebo4";
							break;
							case 5:
								str = "Nebo5";
							break;
							case 6:
								str = "Nebo6";
							break;
						}
						var nebo = Kuhinja.Torta.transform.Find(str).gameObject;
						
						// Button 4 hides the sky instead of retexturing it. For cake 6 it shows
						// child 10 in the sky's place, and the other branch hides child 10 again,
						// so this code never shows both.
						if(i==4)
						{	
							nebo.SetActive(false);
							Menu2.SetActive(false);
							
							if (Kuhinja.PromeniTortu==6) {
								Kuhinja.Torta.transform.GetChild (10).gameObject.SetActive(true);
							}
						}
						else
						{
							Texture x = Resources.Load(putanja+"nebo"+"-"+(i+1)) as Texture;
							nebo.GetComponent<Renderer>().material.mainTexture = x;
							Menu2.SetActive(false);
							
							nebo.SetActive(true);
							
						
							if (Kuhinja.PromeniTortu==6) {
								Kuhinja.Torta.transform.GetChild (10).gameObject.SetActive(false);
							}
							
						}
						Recepti.SendMessage("Strelica",Kuhinja.trenutnaStrelica);
					}
				}
				
				for(int i=0;i<DugmiciDvorac.Length;i++)
				{
					if(pogodjen.transform==DugmiciDvorac[i].transform || numRandom[2]==i)
					{
						ZadnjiKliknutiDeo = DugmiciDvorac[i];
						KlikMenuDugme = 2;
						
						// Only the six cake folders are handled; for any other putanja nothing
						// changes, but the Strelica message is still sent.
						switch(putanja)
						{
							case "Torta1/":
							
							// Index 4 puts "empty2" on material slot 2, and other indices load
							// dvorac-(i+1) into that slot. The cake renderer therefore needs at
							// least three materials.
							if(i==4)
							{
								Texture x = Resources.Load("empty2") as Texture;
								Material[] mats = Kuhinja.Torta.GetComponent<Renderer>().materials;
								mats[2].mainTexture = x;
								Menu2.SetActive(false);
								
							}
							else
							{
								Texture x = Resources.Load(putanja+"dvorac"+"-"+(i+1)) as Texture;
								Material[] mats = Kuhinja.Torta.GetComponent<Renderer>().materials;
								mats[2].mainTexture = x;
								Menu2.SetActive(false);
							}
							
							break;
						
							case "Torta2/":
							
						
							if(i==4)
							{
								Texture x = Resources.Load("empty2") as Texture;
								Material[] mats = Kuhinja.Torta.GetComponent<Renderer>().materials;
								mats[2].mainTexture = x;
								Menu2.SetActive(false);
							}
							else
							{
								// Cake 2 takes this slot's texture from the zamak name, so i = 1
								// gives "Torta2/zamak-2".
								Texture x = Resources.Load(putanja+"zamak"+"-"+(i+1)) as Texture;
								Material[] mats = Kuhinja.Torta.GetComponent<Renderer>().materials;
								mats[2].mainTexture = x;
								Menu2.SetActive(false);
							}
							
							break;
							case "Torta3/":
							
						
							if(i==4)
							{
								Texture x = Resources.Load("empty2") as Texture;
								Material[] mats = Kuhinja.Torta.GetComponent<Renderer>().materials;
								mats[2].mainTexture = x;
								Menu2.SetActive(false);
							}
							else
							{
								Texture x = Resources.Load(putanja+"dvorac"+"-"+(i+1)) as Texture;
								Material[] mats = Kuhinja.Torta.GetComponent<Renderer>().materials;
								mats[2].mainTexture = x;
								Menu2.SetActive(false);
							}
							
							break;
							case "Torta4/":
							
						
							if(i==4)
							{
								Texture x = Resources.Load("empty2") as Texture;
								Material[] mats = Kuhinja.Torta.GetComponent<Renderer>().materials;
								mats[2].mainTexture = x;
								Menu2.SetActive(false);
							}
							else
							{
								Texture x = Resources.Load(putanja+"dvorac"+"-"+(i+1)) as Texture;
								Material[] mats = Kuhinja.Torta.GetComponent<Renderer>().materials;
								mats[2].mainTexture = x;
								Menu2.SetActive(false);
							}
							
							break;
							
							case "Torta5/":
							
						
							if(i==4)
							{
								Texture x = Resources.Load("empty2") as Texture;
								Material[] mats = Kuhinja.Torta.GetComponent<Renderer>().materials;
								mats[2].mainTexture = x;
								Menu2.SetActive(false);
							}
							else
							{
								Texture x = Resources.Load(putanja+"dvorac"+"-"+(i+1)) as Texture;
								Material[] mats = Kuhinja.Torta.GetComponent<Renderer>().materials;
								mats[2].mainTexture = x;
								Menu2.SetActive(false);
							}
							
							break;
							
							case "Torta6/":
						
							if(i==4)
							{
								Texture x = Resources.Load("empty2") as Texture;
								Material[] mats = Kuhinja.Torta.GetComponent<Renderer>().materials;
								mats[2].mainTexture = x;
								Menu2.SetActive(false);
							}
							else
							{
								Texture x = Resources.Load(putanja+"dvorac"+"-"+(i+1)) as Texture;
								Material[] mats = Kuhinja.Torta.GetComponent<Renderer>().materials;
								mats[2].mainTexture = x;
								Menu2.SetActive(false);
							}
							break;
						}
						Recepti.SendMessage("Strelica",Kuhinja.trenutnaStrelica);
					}
				}
				
				for(int i=0;i<DugmiciZamak.Length;i++)
				{
					if(pogodjen.transform==DugmiciZamak[i].transform || numRandom[3]==i)
					{
						ZadnjiKliknutiDeo=DugmiciZamak[i];
						KlikMenuDugme = 3;
						
						// Cakes 1, 4, 5 and 6 use child 0, 4, 1 and 2 respectively. For them,
						// index 4 hides the child, and other indices retexture it and show it.
						switch(putanja)
						{
							case "Torta1/":
							
							if(i==4)
							{
								Kuhinja.Torta.transform.GetChild(0).gameObject.SetActive(false);
								
								Menu2.SetActive(false);
								print ("oBRISIZamak");
							}
							else
							{
								Texture x = Resources.Load(putanja+"zamak"+"-"+(i+1)) as Texture;
								Kuhinja.Torta.transform.GetChild(0).gameObject.GetComponent<Renderer>().material.mainTexture = x;
								
								Menu2.SetActive(false);
								
								Kuhinja.Torta.transform.GetChild(0).gameObject.SetActive(true);
							
							}
							
							break;
						
							case "Torta2/":
							
						
							// Cake 2 splits its buttons: 0..3 load oci-(i+1) onto slot 1, 4..7
							// load usta-(i-3) onto slot 4, and 8 blanks both slots with "empty2".
							// For i = 6 the path is "Torta2/usta-3".
							if(i==8)
							{
								
								Texture x = Resources.Load("empty2") as Texture;
								Material[] mats = Kuhinja.Torta.GetComponent<Renderer>().materials;
								mats[1].mainTexture = x;
								mats[4].mainTexture = x;
								Menu2.SetActive(false);
							}
							else
							{
								if(i>3)
								{
									Texture x = Resources.Load(putanja+"usta"+"-"+((i+1)-4)) as Texture;
									Material[] mats = Kuhinja.Torta.GetComponent<Renderer>().materials;
									mats[4].mainTexture = x;
								}
								else
								{
									Texture x = Resources.Load(putanja+"oci"+"-"+(i+1)) as Texture;
									Material[] mats = Kuhinja.Torta.GetComponent<Renderer>().materials;
									mats[1].mainTexture = x;
								}
								
								Menu2.SetActive(false);
							}
							
							break;
							case "Torta3/":
							
						
							// Same split as cake 2, but the oci textures go to slot 3.
							if(i==8)
							{
								Texture x = Resources.Load("empty2") as Texture;
								Material[] mats = Kuhinja.Torta.GetComponent<Renderer>().materials;
								mats[3].mainTexture = x;
								mats[4].mainTexture = x;
								Menu2.SetActive(false);
							}
							else
							{
								if(i>3)
								{
									Texture x = Resources.Load(putanja+"usta"+"-"+((i+1)-4)) as Texture;
									Material[] mats = Kuhinja.Torta.GetComponent<Renderer>().materials;
									mats[4].mainTexture = x;
								}
								else
								{
									Texture x = Resources.Load(putanja+"oci"+"-"+(i+1)) as Texture;
									Material[] mats = Kuhinja.Torta.GetComponent<Renderer>().materials;
									mats[3].mainTexture = x;
								}
								
								Menu2.SetActive(false);
								
								// Only the texture branch of cake 3 sends "podesiPolice" to
								// PolicaMenu; the blank branch at index 8 does not.
								PolicaMenu.RemCom="podesiPolice";
							}
							break;
							case "Torta4/":
							
						
							if(i==4)
							{
								Kuhinja.Torta.transform.GetChild(4).gameObject.SetActive(false);
								Menu2.SetActive(false);
							}
							else
							{
								Texture x = Resources.Load(putanja+"zamak"+"-"+(i+1)) as Texture;
								Kuhinja.Torta.transform.GetChild(4).gameObject.GetComponent<Renderer>().material.mainTexture = x;
								Menu2.SetActive(false);
								
								
								Kuhinja.Torta.transform.GetChild(4).gameObject.SetActive(true);
							}
							
							break;
							case "Torta5/":
							
						
							if(i==4)
							{
								Kuhinja.Torta.transform.GetChild(1).gameObject.SetActive(false);
								
								Menu2.SetActive(false);
							}
							else
							{
								Texture x = Resources.Load(putanja+"zamak"+"-"+(i+1)) as Texture;
								Kuhinja.Torta.transform.GetChild(1).gameObject.GetComponent<Renderer>().material.mainTexture = x;
								
								Menu2.SetActive(false);
								
								Kuhinja.Torta.transform.GetChild(1).gameObject.SetActive(true);
							}
							
							break;
							case "Torta6/":
							
						
							if(i==4)
							{
								Kuhinja.Torta.transform.GetChild(2).gameObject.SetActive(false);
								
								Menu2.SetActive(false);
							}
							else
							{
								Texture x = Resources.Load(putanja+"zamak"+"-"+(i+1)) as Texture;
								Kuhinja.Torta.transform.GetChild(2).gameObject.GetComponent<Renderer>().material.mainTexture = x;
								
								Menu2.SetActive(false);
								
								Kuhinja.Torta.transform.GetChild(2).gameObject.SetActive(true);
								
							}
							break;
						}
						Recepti.SendMessage("Strelica",Kuhinja.trenutnaStrelica);
					}
				}
				
				for(int i=0;i<DugmiciDrvece.Length;i++)
				{
					if(pogodjen.transform==DugmiciDrvece[i].transform || numRandom[4]==i)
					{
						ZadnjiKliknutiDeo=DugmiciDrvece[i];
						KlikMenuDugme = 4;
						
						switch(putanja)
						{
							case "Torta1/":
							// Drvece leaves the cake unchanged. It stores the asset path in
							// TouchTorta.TouchDelovi with ModelDela 2, shows both shelves and
							// previews the texture on SlikaNaPolici. The six cases differ only in
							// the variable name.
							Texture x = Resources.Load(putanja+"drvece"+"-"+(i+1)) as Texture;
							Menu2.SetActive(false);
							
							TouchTorta.TouchDelovi = putanja+"drvece"+"-"+(i+1);
							
							TouchTorta.ModelDela = 2;
							
							PolicaLeva.SetActive(true);
							PolicaDesna.SetActive(true);
							
							SlikaNaPolici.GetComponent<Renderer>().material.mainTexture = x;
							
							break;
						
							case "Torta2/":
							Texture x1 = Resources.Load(putanja+"drvece"+"-"+(i+1)) as Texture;
							Menu2.SetActive(false);
							TouchTorta.TouchDelovi = putanja+"drvece"+"-"+(i+1);
							
							TouchTorta.ModelDela = 2;
							
							PolicaLeva.SetActive(true);
							PolicaDesna.SetActive(true);
							
							SlikaNaPolici.GetComponent<Renderer>().material.mainTexture = x1;
							break;
							case "Torta3/":
							Texture x2 = Resources.Load(putanja+"drvece"+"-"+(i+1)) as Texture;
							Menu2.SetActive(false);
							TouchTorta.TouchDelovi = putanja+"drvece"+"-"+(i+1);
							
							TouchTorta.ModelDela = 2;
							
							PolicaLeva.SetActive(true);
							PolicaDesna.SetActive(true);
							
							SlikaNaPolici.GetComponent<Renderer>().material.mainTexture = x2;
							
							
							break;
							case "Torta4/":
							Texture x3 = Resources.Load(putanja+"drvece"+"-"+(i+1)) as Texture;
							Menu2.SetActive(false);
							TouchTorta.TouchDelovi = putanja+"drvece"+"-"+(i+1);
							
							TouchTorta.ModelDela = 2;
							
							PolicaLeva.SetActive(true);
							PolicaDesna.SetActive(true);
							
							SlikaNaPolici.GetComponent<Renderer>().material.mainTexture = x3;
							break;
							case "Torta5/":
							Texture x4 = Resources.Load(putanja+"drvece"+"-"+(i+1)) as Texture;
							Menu2.SetActive(false);
							TouchTorta.TouchDelovi = putanja+"drvece"+"-"+(i+1);
							
							TouchTorta.ModelDela = 2;
							
							PolicaLeva.SetActive(true);
							PolicaDesna.SetActive(true);
							
							SlikaNaPolici.GetComponent<Renderer>().material.mainTexture = x4;

							break;
							case "Torta6/":
							Texture x5 = Resources.Load(putanja+"drvece"+"-"+(i+1)) as Texture;
							Menu2.SetActive(false);
							TouchTorta.TouchDelovi = putanja+"drvece"+"-"+(i+1);
							
							TouchTorta.ModelDela = 2;
							
							PolicaLeva.SetActive(true);
							PolicaDesna.SetActive(true);
							
							SlikaNaPolici.GetComponent<Renderer>().material.mainTexture = x5;
							break;
						}
						Recepti.SendMessage("Strelica",Kuhinja.trenutnaStrelica);
					}			
				}
				
				for(int i=0;i<DugmiciBombone.Length;i++)
				{
					// Bombone and Zbun match on ray hits only, since numRandom[5] and numRandom[6]
					// are not read. They have no folder switch and stage their part like Drvece,
					// with ModelDela 4 here.
					if(pogodjen.transform==DugmiciBombone[i].transform)
					{
						ZadnjiKliknutiDeo=DugmiciBombone[i];
						KlikMenuDugme = 5;
						
						Texture x = Resources.Load(putanja+"bombone"+"-"+(i+1)) as Texture;
						Menu2.SetActive(false);
						TouchTorta.TouchDelovi = putanja+"bombone"+"-"+(i+1);
						
						TouchTorta.ModelDela = 4;
						
						PolicaLeva.SetActive(true);
						PolicaDesna.SetActive(true);
						
						SlikaNaPolici.GetComponent<Renderer>().material.mainTexture = x;
						
						Recepti.SendMessage("Strelica",Kuhinja.trenutnaStrelica);
					}			
				}
				
				for(int i=0;i<DugmiciZbun.Length;i++)
				{
					if(pogodjen.transform==DugmiciZbun[i].transform)
					{
						ZadnjiKliknutiDeo=DugmiciZbun[i];
						KlikMenuDugme = 6;
						
						Texture x = Resources.Load(putanja+"zbun"+"-"+(i+1)) as Texture;
						Menu2.SetActive(false);
						TouchTorta.TouchDelovi = putanja+"zbun"+"-"+(i+1);
						
						// Zbun stages its part with ModelDela 2, the same value Drvece uses.
						TouchTorta.ModelDela = 2;
						
						PolicaLeva.SetActive(true);
						PolicaDesna.SetActive(true);
						
						SlikaNaPolici.GetComponent<Renderer>().material.mainTexture = x;
						
						Recepti.SendMessage("Strelica",Kuhinja.trenutnaStrelica);
					}		
				}
				
				
			}
			// A KlikMenuDugme of -1 skips the Aktiv lookup. Otherwise the last matched category
			// decides, so with the default Aktiv a zamak pick (3) sets "KlikX" and a boje pick (0)
			// does not.
			if (KlikMenuDugme>-1 && Aktiv[KlikMenuDugme].Equals("1")) 
			{
				PolicaMenu.RemCom = "KlikX";
			} 
		}
		
		// Runs every frame, with or without a click. Each frame with PolicaMenu.rndCount above
		// zero lowers it by one and sets rndNastavi, so a count of 3 lasts three frames.
		if (PolicaMenu.rndCount>0) {
			
				// fRandom2 was set at the end of an earlier frame with a random pick. It stays
				// true until a frame with rndCount above zero clears it here and hides Menu2 once
				// more.
				if (fRandom2) {
					Menu2.SetActive(false);
					fRandom2=false;
			 	}
			
				PolicaMenu.rndCount--;
				PolicaMenu.rndNastavi=true;

		}
		
		if (fRandom) {
			fRandom2=true;
		}
		
		// Clearing fRandom and numRandom keeps a random pick to exactly one frame. Later frames
		// select only by click or by a new "random" command.
		fRandom=false;
		for (int i = 0; i < 7; i++) 
		{
			numRandom[i] = -1;		
		}
	}
}
