/*
 * Shows a short-lived price tag above the object. PrikaziC replaces any current tag with a pfCena
 * prefab loaded from Resources, places it, fills in the gold or silver price, then starts a
 * coroutine that destroys that tag after 1.5 seconds. The static scriptNames list follows the
 * component lifecycle: instances are added when enabled and removed when disabled or destroyed.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class pCene : MonoBehaviour {

    /// <summary>
    /// This list is shared by all instances; each OnEnable adds one entry, and each OnDisable or
    /// OnDestroy removes one.
    /// </summary>
    public static List<pCene> scriptNames = new List<pCene>();

    public int cenaSilver = 0;
    public int cenaGold = 0;


    Quaternion rot;
    GameObject NoviObjekat;
    Vector3 pozicija;
	
	void Start () {
	
	}
	
	
	void Update () {
	
	}

    public void PrikaziC() {
    
        // Removes the previous tag so only one shows at a time.
        Destroy(NoviObjekat);

        rot = Quaternion.Euler(0, 0, 0);
        pozicija = transform.position;
        NoviObjekat = Instantiate(Resources.Load("PrefabRes/pfCena")) as GameObject;

        NoviObjekat.transform.rotation = rot;
        // The collider bounds are in world space; a 2×1 collider at the origin puts the tag at
        // (-0.5, 0.5, 0).
        NoviObjekat.transform.position = new Vector3(pozicija.x - GetComponent<Collider>().bounds.size.x / 4, pozicija.y + GetComponent<Collider>().bounds.size.y / 2, pozicija.z);

        // A gold price takes priority; when both prices are set, only the gold one is shown.
        if (cenaGold > 0)
        {
            Texture tr = Resources.Load("PrefabRes/CoinGold") as Texture;
            // Child 0 of the prefab holds the coin icon; the silver branch keeps the prefab's own
            // texture.
            NoviObjekat.transform.GetChild(0).GetComponent<Renderer>().material.mainTexture = tr;
            NoviObjekat.GetComponent<TextMesh>().text = cenaGold + "";
            NoviObjekat.GetComponent<Renderer>().material.color = Color.black;
        }
        else {
            NoviObjekat.GetComponent<TextMesh>().text = cenaSilver + "";
            NoviObjekat.GetComponent<Renderer>().material.color = Color.yellow;
            
        }
        
        StartCoroutine(ieUgasi());
    
    }


    IEnumerator ieUgasi() {
        // Takes down this call's tag only, so a newer tag keeps its full 1.5 s.
        GameObject cena = NoviObjekat;
        yield return new WaitForSeconds(1.5f);
        Destroy(cena);

        // If the component was disabled during the wait, this removes the instance again;
        // List.Remove does nothing when the instance is absent.
        if (!enabled) scriptNames.Remove(this);
    }

    private void OnEnable()
    {
        // Clears any tag left over from an earlier enable before the instance is registered again.
        Destroy(NoviObjekat);

        scriptNames.Add(this);
    }

    private void OnDisable()
    {
        Destroy(NoviObjekat);

        scriptNames.Remove(this);
    }

    void Awake() {
    
        Destroy(NoviObjekat);
    }

    private void OnDestroy()
    {
        Destroy(NoviObjekat);

        scriptNames.Remove(this);
    }

}
