using UnityEngine;

public class Torte : MonoBehaviour {
	
	public GameObject[] Colliders;
	/// <summary>
	/// Static, so one value is shared by all instances and is kept across scene loads.
	/// </summary>
	public static GameObject TortaBr;
	
	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		
		
	}
	
	
}
