using UnityEngine;
	
/// <summary>
/// Holds no members; it attaches to a GameObject as an empty component.
/// </summary>
public class AD_tools : MonoBehaviour {
	
}
