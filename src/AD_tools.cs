using UnityEngine;
	
/// <summary>
/// Ads, reward videos and Flurry events, reached through the Android activity. The members are
/// in AD_tools.Reklame.cs.
/// </summary>
public partial class AD_tools : MonoBehaviour {
	
}
