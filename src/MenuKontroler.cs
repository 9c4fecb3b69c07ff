using UnityEngine;
using UnityEngine.SocialPlatforms;

/// <summary>
/// Fields are set in the Inspector. kamera must be assigned, or the click raycast throws.
/// </summary>
public class MenuKontroler : MonoBehaviour {

	public GameObject[] Meniji;
	public Camera kamera;
	public GameObject DeloviMeni;
	public GameObject Znak;
	public string putanja = "Meniji/Menu1/menu-1-";

	// Use this for initialization
	void Start () {
	
	}

	// Update is called once per frame
	void Update () 
	{
		if (Input.GetMouseButtonDown (0)) 
		{
			// Casts from the click through kamera, so only objects with colliders can be hit.
			Ray ray = kamera.ScreenPointToRay (Input.mousePosition);
			RaycastHit hit;
			if(Physics.Raycast(ray,out hit))
			{

		
			}
		}

	}
		
}
