using UnityEngine;

public class DugmeLink : MonoBehaviour 
{
	
	public Texture2D Recepti;
	public Camera kamera;
	public GameObject Dugme;
	
	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (Input.GetMouseButtonDown (0)) 
		{
			Ray ray = kamera.ScreenPointToRay (Input.mousePosition);
			RaycastHit hit;
			if(Physics.Raycast(ray,out hit))
			{
				// Only Dugme is checked, and its own collider must be the one hit, since
				// transforms are compared exactly.
				if(hit.transform == Dugme.transform)
				{
					Application.OpenURL("http://unity3d.com/");
				}
				
			}
		}
		
	}
}
