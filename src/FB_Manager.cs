using System.Collections.Generic;
using UnityEngine;
using Facebook.Unity;

/// <summary>
/// Posts the final menu's picture to the player's Facebook photos: initialises Facebook, logs in
/// with publish permission, then sends the PNG as form data.
/// </summary>
public class FB_Manager {

	private byte[] slika;

	public void MyFBInit(byte[] screenshot) {
		slika = screenshot;
		if (FB.IsInitialized) {
			PosleInit();
		} else {
			FB.Init(PosleInit);
		}
	}

	void PosleInit() {
		if (FB.IsLoggedIn) {
			Posalji();
		} else {
			FB.LogInWithPublishPermissions(new List<string> { "publish_actions" }, PosleLogina);
		}
	}

	void PosleLogina(ILoginResult rezultat) {
		if (FB.IsLoggedIn) {
			Posalji();
		} else {
			Debug.Log("FB login: " + rezultat.Error);
		}
	}

	void Posalji() {
		WWWForm forma = new WWWForm();
		forma.AddBinaryData("image", slika, "Torta.png");
		FB.API("me/photos", HttpMethod.POST, PosleSlanja, forma);
	}

	void PosleSlanja(IGraphResult rezultat) {
		Debug.Log("FB slika: " + (string.IsNullOrEmpty(rezultat.Error) ? rezultat.RawResult : rezultat.Error));
	}
}
