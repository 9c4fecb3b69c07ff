/*
 * Handles two clickable buttons, each playing a click sound: the first toggles all game audio by
 * setting AudioListener.volume to 0 or 1 and swapping its texture, the second opens a web page.
 */
using UnityEngine;

public class Sound : MonoBehaviour {
	
	public Texture2D soundOntex;
	public Texture2D soundOfftex;
	public GameObject MoreAppsDugme;
	public Camera kamera;
	public GameObject[] Dugmici;
	public AudioSource dugmemuzika;
	/// <summary>
	/// Starts true whatever the listener volume is, so the first click on the sound button always
	/// mutes.
	/// </summary>
	private bool soundOn = true;
	
	
	// Update is called once per frame
	void Update () 
	{
		if (Input.GetMouseButtonDown (0)) 
		{
			Ray ray = kamera.ScreenPointToRay (Input.mousePosition);
			RaycastHit hit;
			if(Physics.Raycast(ray,out hit))
			{
				if(hit.transform == Dugmici[0].transform)
				{
					dugmemuzika.Play();
					if (soundOn)
					{
						AudioListener.volume=0;
						Dugmici[0].GetComponent<Renderer>().material.mainTexture = soundOfftex;
						soundOn = false;
					} 
					else
					{
						AudioListener.volume=1;
						Dugmici[0].GetComponent<Renderer>().material.mainTexture = soundOntex;
						soundOn = true;
					} 
				}
				
				if(hit.transform == Dugmici[1].transform)
				{
					dugmemuzika.Play();
					Application.OpenURL("http://unity3d.com/");
				}
				
			}
		}

	}
}
