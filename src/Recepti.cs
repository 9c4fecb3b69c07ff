/*
 * Loads a scene when a left click hits one of the first two buttons, first saving "1" or "2" under
 * the "Proba!" preference.
 */
using UnityEngine;

public class Recepti : MonoBehaviour {
	
	public Camera kamera;
	public GameObject[] Dugmici;
	public string Klik;
	
	void Update () 
	{
		if (Input.GetMouseButtonDown (0)) 
		{
			Ray ray = kamera.ScreenPointToRay (Input.mousePosition);
			RaycastHit hit;
			if(Physics.Raycast(ray,out hit))
			{
				// Every click that hits any collider is compared against Dugmici[0] through [5],
				// so the array needs at least six entries; the last four branches do nothing.
				if(hit.transform == Dugmici[0].transform)
				{
					Klik = "1";
					PlayerPrefs.SetString("Proba!", Klik);
					Application.LoadLevel("Kuhinja");
					
				}
				if(hit.transform == Dugmici[1].transform)
				{
					Klik = "2";
					PlayerPrefs.SetString("Proba!", Klik);
					Application.LoadLevel("LoadLevel");
					
				}
				if(hit.transform == Dugmici[2].transform)
				{
					
				}
				if(hit.transform == Dugmici[3].transform)
				{
					
				}
				if(hit.transform == Dugmici[4].transform)
				{
					
				}
				if(hit.transform == Dugmici[5].transform)
				{
					
				}
			}
		}
	}
}
