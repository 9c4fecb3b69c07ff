/*
 * Runs a Unity scene's language and cake-unlock bookkeeping through shared static state, plus one
 * instance that acts on it. Static methods load and save per-recipe counters in PlayerPrefs and
 * work out which cakes are unlocked and how many recipes each still needs. Language changes are
 * queued by writing RemCom and RemComInt, because static code cannot start coroutines. Update on
 * an active instance picks up the request and calls Lokalizuj after a short delay. Lokalizuj
 * rewrites the TextMesh labels and button textures for the chosen language index.
 */
using System;
using System.Collections;
using UnityEngine;


/// <summary>
/// MonoBehaviour whose static members act as globals for other scripts, while its instance members
/// hold the scene's label and button references that Lokalizuj rewrites.
/// </summary>
public class Jezici : MonoBehaviour
{
	public Camera kamera;
	/// <summary>
	/// First '|'-separated part of the last string passed to KupioKartu; it is cleared at the start
	/// of each call.
	/// </summary>
	public string artikal = string.Empty;
	/// <summary>
	/// Button objects whose renderer materials get their main texture swapped; DefaultTexture and
	/// zamenitexture index 0 to 9, so at least ten entries are needed.
	/// </summary>
	public GameObject[] TexturePrevod;
	/// <summary>
	/// Text labels for the current language; Lokalizuj writes indices 0 to 15, so the array needs
	/// at least sixteen entries.
	/// </summary>
	public TextMesh[] Prevod;
	/// <summary>
	/// Language index last read from or saved to the "Wjezik" PlayerPrefs key; 0 when the key is
	/// missing.
	/// </summary>
	public static int idJezik;
	public static string Lok;
	/// <summary>
	/// Argument for the pending command in RemCom; Update passes it to Lokalizuj through
	/// ieLokalizuj.
	/// </summary>
	public static int RemComInt;
	/// <summary>
	/// Pending command polled every frame by Update; only the exact value "Lokalizuj" is acted on,
	/// and Update clears it before starting the work so each request runs once.
	/// </summary>
	public static string RemCom = string.Empty;
	/// <summary>
	/// Object that receives the "KupioKartu_fin" message after a purchase string has been handled.
	/// </summary>
	public GameObject Recepti;
	/// <summary>
	/// Per-recipe count added through the Izabrani argument; seven slots after
	/// initUslovOtkljucavanja, saved under "irec" plus the index.
	/// </summary>
	public static int[] IzabranihRecepata;
	/// <summary>
	/// Per-recipe count of completed recipes that decides cake unlocks; seven slots, saved under
	/// "nrec" plus the index, and raised by UslovOtkljucavanja when a forced unlock fills the gap.
	/// </summary>
	public static int[] NapravljenihRecepata;
	/// <summary>
	/// Unlock flag per cake; recomputed on each UslovOtkljucavanja call, with index 0 always true,
	/// and saved under "orec" plus the index as 1 or 0.
	/// </summary>
	public static bool[] OtkljucaneTorte;
	/// <summary>
	/// Recipes still missing per recipe slot for the highest cake tier being checked, clamped to
	/// zero; it is not saved and is rebuilt on each recompute.
	/// </summary>
	public static int[] PreostaloZaTortu;
	/// <summary>
	/// Number of cake tiers unlocked by the counters, from 1 (only cake 0) to 5; an unlock of cake
	/// 5 does not raise it.
	/// </summary>
	public static int max_torta;
	public static int deo_igre;

	/// <summary>
	/// Waits 0.01 seconds, then on a device calls the Java method "Dogadjaj" on the current Android
	/// activity with both strings; in the editor it only waits.
	/// </summary>
	private static IEnumerator Dogadjaj(string dog, string dog2)
	{
		yield return new WaitForSeconds(0.01f);
		
		// The AndroidJavaClass bridge exists only in a player build, so editor runs skip the call.
		if (!Application.isEditor)
		{
			// The using blocks dispose the Java references right after the call, so no JNI handles
			// are held between events.
			using (AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			{
				using (AndroidJavaObject obj_Activity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
				{
					obj_Activity.Call("Dogadjaj", dog, dog2);
				}
			}
		}
	}

	/// <summary>
	/// Handles a purchase result string in the form "item|extra": it stores the first part, unlocks
	/// the next cake, logs both parts and tells Recepti to finish. A string without '|' leaves
	/// delovi with one element, and reading delovi[1] then throws before any unlock happens.
	/// </summary>
	public void KupioKartu(string s)
	{
		artikal = string.Empty;
		string drugiDeo = string.Empty;
		string[] delovi = s.Split(new char[] { '|' });
		artikal = delovi[0];
		drugiDeo = delovi[1];
		// Recipe 0 with zero increments only recomputes and saves the state; the true flag credits
		// the missing recipes below the next locked cake and marks it unlocked.
		UslovOtkljucavanja(0, 0, 0, true);
		Debug.Log("Primio" + artikal + " " + drugiDeo);
		// SendMessage runs after the unlock is saved, so the receiver's KupioKartu_fin sees the
		// updated static arrays.
		this.Recepti.SendMessage("KupioKartu_fin");
	}

	/// <summary>
	/// Startup order: counters are loaded and recomputed before the native event is sent, so other
	/// scripts reading the static arrays after Start see saved progress.
	/// </summary>
	private void Start()
	{
		initUslovOtkljucavanja();
		StartCoroutine(Dogadjaj("0", string.Empty));
	}

	/// <summary>
	/// Polls once per frame for a language request queued by the static methods UpdateJezika or
	/// SnimiJezik.
	/// </summary>
	private void Update()
	{
		if (RemCom.Equals("Lokalizuj"))
		{
			// Clearing the command before starting the coroutine keeps later frames from starting
			// a second copy for the same request.
			RemCom = string.Empty;
			StartCoroutine(ieLokalizuj(RemComInt));
		}
	}

	/// <summary>
	/// Reports offline only when Unity reports NetworkReachability.NotReachable; carrier and
	/// local-network reachability both count as online.
	/// </summary>
	public static bool IsOnline()
	{
		bool result = true;
		if (Application.internetReachability == NetworkReachability.NotReachable)
		{
			result = false;
		}
		return result;
	}

	/// <summary>
	/// Compares the current local date with a fixed cutoff and returns true once it is reached. The
	/// checks run in order: a later year wins at once; otherwise a month at or past the month
	/// threshold wins; otherwise only the threshold month with a day at or past the day threshold
	/// does; anything else returns false.
	/// </summary>
	public static bool StatusReklama()
	{
		bool result;
		int day;
		int month = DateTime.Now.Month;
		day = DateTime.Now.Day;
		int year = DateTime.Now.Year;
		result = false;

		if (year > 2013) {
			result = true;
		} else if (month >= 7) {
			result = true;
		} else if (day >= 15 && month == 6) {
			result = true;
		}

		return result;
	}

	/// <summary>
	/// Allocates the seven-slot arrays, seeds missing PlayerPrefs keys with zeros, loads the saved
	/// counters and flags, then recomputes everything with a no-op call to UslovOtkljucavanja. It
	/// must run before any UslovOtkljucavanja call, which would otherwise index null arrays.
	/// </summary>
	public static void initUslovOtkljucavanja()
	{
		IzabranihRecepata = new int[7];
		NapravljenihRecepata = new int[7];
		OtkljucaneTorte = new bool[7];
		PreostaloZaTortu = new int[7];

		for (int i = 0; i < 7; i++)
		{
			// Only the "irec" key is checked; when it is missing, all three keys for that slot are
			// written as 0, which also resets any "nrec" or "orec" value stored without it.
			if (!PlayerPrefs.HasKey("irec" + i))
			{
				PlayerPrefs.SetInt("irec" + i, 0);
				PlayerPrefs.SetInt("nrec" + i, 0);
				PlayerPrefs.SetInt("orec" + i, 0);
			}
			IzabranihRecepata[i] = PlayerPrefs.GetInt("irec" + i);
			NapravljenihRecepata[i] = PlayerPrefs.GetInt("nrec" + i);
			// The flag read here lasts only until the recompute at the end of this method, which
			// rebuilds OtkljucaneTorte from the counters.
			int otkljucana = PlayerPrefs.GetInt("orec" + i);
			
			if (otkljucana > 0)
			{
				OtkljucaneTorte[i] = true;
			}
			else
			{
				OtkljucaneTorte[i] = false;
			}
		}
		// Recipe 0 with zero increments and no forced unlock changes no counters; it rebuilds the
		// unlock flags and remaining counts from the loaded numbers and writes all three keys back
		// for every slot.
		UslovOtkljucavanja(0, 0, 0, false);
	}

	/// <summary>
	/// Adds Izabrani and Napravljeni to the slot at Recept, rebuilds the unlock flags and remaining
	/// counts from scratch, optionally forces the next cake open, and saves every slot. A negative
	/// Recept skips all of it, including the save, and a Recept of 7 or more throws an
	/// IndexOutOfRangeException.
	/// </summary>
	public static void UslovOtkljucavanja(int Recept, int Izabrani, int Napravljeni, bool OtkljucajSledecu)
	{
		if (Recept >= 0)
		{
			IzabranihRecepata[Recept] = IzabranihRecepata[Recept] + Izabrani;
			NapravljenihRecepata[Recept] = NapravljenihRecepata[Recept] + Napravljeni;
			// Flags and remaining counts are reset before the tiers are checked, so nothing from
			// an earlier call or from the loaded "orec" keys survives the recompute.
			for (int j = 0; j < 7; j++)
			{
				OtkljucaneTorte[j] = false;
				PreostaloZaTortu[j] = 0;
			}
			OtkljucaneTorte[0] = true;
			// Thresholds on NapravljenihRecepata: cake 1 needs 7 of recipe 0; cake 2 needs 17 and
			// 8 of recipes 0 and 1; cake 3 needs 37, 20, 20; cake 4 needs 57, 35, 35, 25; cake 5
			// needs the cake-4 totals plus 25 of recipe 4.
			int torta1Recept0 = 7;
			int torta2Recept0 = 17;
			int torta2Recept1 = 8;
			int torta3Recept0 = 37;
			int torta3Recept1 = 20;
			int torta3Recept2 = 20;
			int torta4Recept0 = 57;
			int torta4Recept1 = 35;
			int torta4Recept2 = 35;
			int torta4Recept3 = 25;
			int torta5Recept0 = 57;
			int torta5Recept1 = 35;
			int torta5Recept2 = 35;
			int torta5Recept3 = 25;
			int torta5Recept4 = 25;
			max_torta = 1;
			// Each tier is checked only if the one before it is unlocked, and each checked tier
			// overwrites PreostaloZaTortu, so the remaining counts describe the first tier still
			// locked. For example, with counts 10 and 3 for recipes 0 and 1, cake 1 opens and
			// max_torta becomes 2; the cake-2 check fails and leaves remaining 7 (17 minus 10) and
			// 5 (8 minus 3).
			if (NapravljenihRecepata[0] >= torta1Recept0)
			{
				OtkljucaneTorte[1] = true;
				max_torta = 2;
			}
			// This can go negative (7 minus 10 is minus 3 in the example above); the later tier
			// blocks overwrite it or the clamp loop sets it to 0.
			PreostaloZaTortu[0] = torta1Recept0 - NapravljenihRecepata[0];
			if (OtkljucaneTorte[1])
			{
				if (NapravljenihRecepata[0] >= torta2Recept0 && NapravljenihRecepata[1] >= torta2Recept1)
				{
					OtkljucaneTorte[2] = true;
					max_torta = 3;
				}
				PreostaloZaTortu[0] = torta2Recept0 - NapravljenihRecepata[0];
				PreostaloZaTortu[1] = torta2Recept1 - NapravljenihRecepata[1];
			}
			if (OtkljucaneTorte[2])
			{
				if (NapravljenihRecepata[0] >= torta3Recept0 && NapravljenihRecepata[1] >= torta3Recept1 && NapravljenihRecepata[2] >= torta3Recept2)
				{
					OtkljucaneTorte[3] = true;
					max_torta = 4;
				}
				PreostaloZaTortu[0] = torta3Recept0 - NapravljenihRecepata[0];
				PreostaloZaTortu[1] = torta3Recept1 - NapravljenihRecepata[1];
				PreostaloZaTortu[2] = torta3Recept2 - NapravljenihRecepata[2];
			}
			if (OtkljucaneTorte[3])
			{
				if (NapravljenihRecepata[0] >= torta4Recept0 && NapravljenihRecepata[1] >= torta4Recept1 && NapravljenihRecepata[2] >= torta4Recept2 && NapravljenihRecepata[3] >= torta4Recept3)
				{
					OtkljucaneTorte[4] = true;
					max_torta = 5;
				}
				PreostaloZaTortu[0] = torta4Recept0 - NapravljenihRecepata[0];
				PreostaloZaTortu[1] = torta4Recept1 - NapravljenihRecepata[1];
				PreostaloZaTortu[2] = torta4Recept2 - NapravljenihRecepata[2];
				PreostaloZaTortu[3] = torta4Recept3 - NapravljenihRecepata[3];
			}
			// Cake 5 has no higher tier, so once cake 4 is open the remaining counts keep
			// targeting cake 5 even after it unlocks; the clamp then turns them into zeros.
			if (OtkljucaneTorte[4])
			{
				if (NapravljenihRecepata[0] >= torta5Recept0 && NapravljenihRecepata[1] >= torta5Recept1 && NapravljenihRecepata[2] >= torta5Recept2 && NapravljenihRecepata[3] >= torta5Recept3 && NapravljenihRecepata[4] >= torta5Recept4)
				{
					// max_torta is not raised here, so it stays 5 whether or not cake 5 opens.
					OtkljucaneTorte[5] = true;
				}
				PreostaloZaTortu[0] = torta5Recept0 - NapravljenihRecepata[0];
				PreostaloZaTortu[1] = torta5Recept1 - NapravljenihRecepata[1];
				PreostaloZaTortu[2] = torta5Recept2 - NapravljenihRecepata[2];
				PreostaloZaTortu[3] = torta5Recept3 - NapravljenihRecepata[3];
				PreostaloZaTortu[4] = torta5Recept4 - NapravljenihRecepata[4];
			}
			// Clamping and the forced unlock share one pass. Because j climbs from 0, every slot
			// below max_torta is already clamped when j reaches max_torta, so the sums below never
			// add a negative value.
			for (int j = 0; j < 7; j++)
			{
				if (PreostaloZaTortu[j] < 0)
				{
					PreostaloZaTortu[j] = 0;
				}
				if (OtkljucajSledecu)
				{
					if (j == max_torta)
					{
						// Adds exactly the missing amount for each recipe the next tier needs. In
						// the example, max_torta 2 turns counts 10 and 3 into 17 and 8, which
						// meets cake 2's thresholds, so later recomputes also keep cake 2 open
						// from the saved counts.
						for (int i = 0; i < max_torta; i++)
						{
							NapravljenihRecepata[i] = NapravljenihRecepata[i] + PreostaloZaTortu[i];
						}
						// Marks the next cake unlocked at once; max_torta and PreostaloZaTortu are
						// not recomputed in this call, so they stay one tier behind until the next
						// call.
						OtkljucaneTorte[max_torta] = true;
					}
				}
			}
			// Every slot is written back, including slot 6, whose flag no branch above ever sets
			// to true.
			for (int j = 0; j < 7; j++)
			{
				PlayerPrefs.SetInt("irec" + j, IzabranihRecepata[j]);
				PlayerPrefs.SetInt("nrec" + j, NapravljenihRecepata[j]);
				if (OtkljucaneTorte[j])
				{
					PlayerPrefs.SetInt("orec" + j, 1);
				}
				else
				{
					PlayerPrefs.SetInt("orec" + j, 0);
				}
			}
		}
	}

	/// <summary>
	/// Reads the saved language index (0 when "Wjezik" is missing) and queues a localization
	/// request that the next Update on an active instance carries out; it does not change any text
	/// itself.
	/// </summary>
	public static void UpdateJezika()
	{
		
		idJezik = 0;
		
		if (PlayerPrefs.HasKey("Wjezik"))
		{
			idJezik = PlayerPrefs.GetInt("Wjezik");
		}
		else
		{
			idJezik = 0;
		}

		// Argument first, command second: Update reads RemComInt only after it sees the
		// "Lokalizuj" command.
		RemComInt = idJezik;
		RemCom = "Lokalizuj";

	}
	
	/// <summary>
	/// Delays the relabel by 0.3 seconds after Update picks up the request, then applies it through
	/// Lokalizuj.
	/// </summary>
	private IEnumerator ieLokalizuj(int n)
	{
		yield return new WaitForSeconds(0.3f);

		Lokalizuj(n);
	}

	/// <summary>
	/// Saves the chosen language index in PlayerPrefs and queues the same localization request as
	/// UpdateJezika, so the choice holds on the next launch and is shown on the next Update.
	/// </summary>
	public static void SnimiJezik(int idTmp)
	{
		PlayerPrefs.SetInt("Wjezik", idTmp);
		idJezik = idTmp;
		RemComInt = idJezik;
		RemCom = "Lokalizuj";
	}

	/// <summary>
	/// Starts the delayed texture swap; only index 19 has textures, and any other value leaves the
	/// buttons as DefaultTexture set them.
	/// </summary>
	public void LokalizujTexture(int n)
	{
		StartCoroutine(zamenitexture(n));
	}

	/// <summary>
	/// Waits 0.1 seconds, then for index 19 loads ten textures from Resources and assigns them to
	/// TexturePrevod 0 to 9 in order.
	/// </summary>
	private IEnumerator zamenitexture(int n)
	{
		// The wait makes these textures land after the blank ones that Lokalizuj sets first
		// through DefaultTexture, so they stay on screen.
		yield return new WaitForSeconds(0.1f);
		if (n == 19)
		{
			// The as cast gives null when the resource path is missing or does not hold a Texture,
			// and that null is then assigned as the material's main texture.
			Texture mainTexture = Resources.Load("Dugmici/th_start-again") as Texture;
			this.TexturePrevod[0].GetComponent<Renderer>().material.mainTexture = mainTexture;
			mainTexture = Resources.Load("Dugmici/th_reload") as Texture;
			this.TexturePrevod[1].GetComponent<Renderer>().material.mainTexture = mainTexture;
			mainTexture = Resources.Load("Dugmici/th_exit") as Texture;
			this.TexturePrevod[2].GetComponent<Renderer>().material.mainTexture = mainTexture;
			mainTexture = Resources.Load("Dugmici/th_start-again-big") as Texture;
			this.TexturePrevod[3].GetComponent<Renderer>().material.mainTexture = mainTexture;
			mainTexture = Resources.Load("Dugmici/th_save-image") as Texture;
			this.TexturePrevod[4].GetComponent<Renderer>().material.mainTexture = mainTexture;
			mainTexture = Resources.Load("Dugmici/th_set-as-wall") as Texture;
			this.TexturePrevod[5].GetComponent<Renderer>().material.mainTexture = mainTexture;
			mainTexture = Resources.Load("Dugmici/th_share") as Texture;
			this.TexturePrevod[6].GetComponent<Renderer>().material.mainTexture = mainTexture;
			mainTexture = Resources.Load("Dugmici/th_share-fb") as Texture;
			this.TexturePrevod[7].GetComponent<Renderer>().material.mainTexture = mainTexture;
			mainTexture = Resources.Load("Dugmici/th_more-games") as Texture;
			this.TexturePrevod[8].GetComponent<Renderer>().material.mainTexture = mainTexture;
			mainTexture = Resources.Load("Dugmici/GetJarTraka") as Texture;
			this.TexturePrevod[9].GetComponent<Renderer>().material.mainTexture = mainTexture;
		}
	}

	/// <summary>
	/// Puts blank button textures on all ten TexturePrevod entries: one shared texture on 0 to 2, a
	/// larger one on 3, another on 4 to 8, and a separate one on 9.
	/// </summary>
	public void DefaultTexture()
	{
		Texture mainTexture = Resources.Load("Dugmici/DugmiciPrazni/empty") as Texture;
		// Reading .material gives each renderer its own material instance, so this swap affects
		// only these buttons and not others that share the source material.
		this.TexturePrevod[0].GetComponent<Renderer>().material.mainTexture = mainTexture;
		this.TexturePrevod[1].GetComponent<Renderer>().material.mainTexture = mainTexture;
		this.TexturePrevod[2].GetComponent<Renderer>().material.mainTexture = mainTexture;
		mainTexture = Resources.Load("Dugmici/DugmiciPrazni/empty-big") as Texture;
		this.TexturePrevod[3].GetComponent<Renderer>().material.mainTexture = mainTexture;
		mainTexture = Resources.Load("Dugmici/DugmiciPrazni/DugmeZadnje") as Texture;
		this.TexturePrevod[4].GetComponent<Renderer>().material.mainTexture = mainTexture;
		this.TexturePrevod[5].GetComponent<Renderer>().material.mainTexture = mainTexture;
		this.TexturePrevod[6].GetComponent<Renderer>().material.mainTexture = mainTexture;
		this.TexturePrevod[7].GetComponent<Renderer>().material.mainTexture = mainTexture;
		this.TexturePrevod[8].GetComponent<Renderer>().material.mainTexture = mainTexture;
		mainTexture = Resources.Load("Dugmici/DugmiciPrazni/GetJarTraka") as Texture;
		this.TexturePrevod[9].GetComponent<Renderer>().material.mainTexture = mainTexture;
	}

	/// <summary>
	/// Resets button textures, then writes the label texts for language index n; cases 0 to 24 are
	/// handled. An index outside that range leaves all labels as they were and only blanks the
	/// button textures.
	/// </summary>
	public void Lokalizuj(int n)
	{
		Debug.Log("TEXT" + n);
		// Runs before the switch so every language starts from blank buttons; case 19 then
		// replaces them 0.1 seconds later through LokalizujTexture.
		DefaultTexture();

		switch (n)
		{

		case 0:
			// Most cases do not write Prevod[3], so that label keeps whatever text it had before,
			// from the scene or from a language chosen earlier; only cases 4, 7 and 10 set it.
			this.Prevod[0].text = "Menu";
			this.Prevod[1].text = "Start\nAgain";
			this.Prevod[2].text = "Reload";
			this.Prevod[4].text = "Skip";
			this.Prevod[5].text = "Save\nImage";
			this.Prevod[6].text = "Set As\nWallpaper";
			this.Prevod[7].text = "Share";
			this.Prevod[8].text = "Share On\nFacebook";
			this.Prevod[9].text = "Once upon a time a wicked witch attacked the fairies from the land of Fairy Tales and capturing all the fairies. Little Popsy managed to hide herself into the clock on the wall.";
			this.Prevod[10].text = "Popsy is now desperately trying to rescue her fairy friends. The only way to upset witch`s plan and distract her from eating all the fairies is to make some delicious cakes.";
			this.Prevod[11].text = "After eating candies witch falls into a deep sleep and only then can fairies be saved.";
			this.Prevod[12].text = "Help Popsy to make as many cakes as possible to save her fairies friends from the land of Fairy Tales.";
			this.Prevod[13].text = "More\nGames";
			this.Prevod[14].text = "Start\nAgain";
			this.Prevod[15].text = "Make more cakes\nor send magic dust to fairies to\n<b>UNLOCK NOW</b>!";
			break;

		case 1:
			this.Prevod[0].text = "Menu";
			this.Prevod[1].text = "Redémarrer";
			this.Prevod[2].text = "Recharger";
			this.Prevod[4].text = "Sautez";
			this.Prevod[5].text = "Sauver\nimage";
			this.Prevod[6].text = "Fond\nd'écran";
			this.Prevod[7].text = "Partager";
			this.Prevod[8].text = "Partager sur\nFacebook";
			this.Prevod[9].text = "Il était une fois une méchante sorcière qui avait attaqué les fées du pays des contes de fées en les capturant toutes. La petite Popsy a réussi à se cacher dans l'horloge sur le mur.";
			this.Prevod[10].text = "Popsy essaye maintenant désespérément de sauver ses amis les fées. Le seul moyen de bouleverser et contrecarrer les plans de la sorcière est de la distraire en lui faisant manger de délicieux gâteaux.";
			this.Prevod[11].text = "En effet, après avoir mangé des confiseries la sorcière tombe dans un profond sommeil et alors les fées peuvent être sauvées et libérées.";
			this.Prevod[12].text = "Aide Popsy à faire autant de gâteaux que possible pour sauver ses amis les fées du pays des contes de fées.";
			this.Prevod[13].text = "Plus de\nJeux";
			this.Prevod[14].text = "Redémarrer";
			this.Prevod[15].text = "Faites plus de gâteaux\nou envoyez de la poussière magique aux fées pour\n<b>DÉBLOQUER LE NIVEAU MAINTENANT</b>!";
			break;

		case 2:
			this.Prevod[0].text = "Menü";
			this.Prevod[1].text = "Wieder\nstarten";
			this.Prevod[2].text = "Nachladen";
			this.Prevod[4].text = "Auslassen";
			this.Prevod[5].text = "Bild\nspeichern";
			this.Prevod[6].text = "Als\nTapete";
			this.Prevod[7].text = "Aktie";
			this.Prevod[8].text = "Facebook\nteilen";
			this.Prevod[9].text = "War einmal eine böse Hexe hatte die Feen aus dem Land der Märchen angegriffen und gefangen alle Feen. Wenig Popsy geschafft, sich in die Uhr an der Wand verstecken.";
			this.Prevod[10].text = "Popsy wird nun verzweifelt versucht, ihre Märchen Freunde zu retten. Der einzige Weg, Hexe Plan verärgert und lenken sie von Essen alle Feen ist es, einige leckere Kuchen zu machen.";
			this.Prevod[11].text = "Nach dem Essen Süßigkeiten Hexe fällt in einen tiefen Schlaf und nur dann Feen können gespeichert werden.";
			this.Prevod[12].text = "Hilfe Popsy so viele Kuchen wie möglich an ihre Freunde aus dem Feenland zu retten.";
			this.Prevod[13].text = "Mehr\nSpiele";
			this.Prevod[14].text = "Wieder\nstarten";
			this.Prevod[15].text = "Backe noch mehr Kuchen oder\nsende den Feen magischen Staub um\n<b>JETZT FREIZUSCHALTEN</b>!";
			break;

		case 3:
			this.Prevod[0].text = "Menu";
			this.Prevod[1].text = "Riavviare";
			this.Prevod[2].text = "Ricaricare";
			this.Prevod[4].text = "Ignorare";
			this.Prevod[5].text = "Salvare\nl'immagine";
			this.Prevod[6].text = "Impostare\nsfondo";
			this.Prevod[7].text = "Condividi";
			this.Prevod[8].text = "Condividi su\nFacebook";
			this.Prevod[9].text = "C'era una volta una strega malvagia aveva attaccato le fate della terra di fiabe e affascinato tutte le fate. Poco Popsy riuscì a nascondersi in l'orologio sulla parete.";
			this.Prevod[10].text = "Popsy sta ora cercando disperatamente di salvare i suoi amici fata. L'unico modo per sconvolgere piano strega `s e distrarla dal mangiare tutte le fate è quello di fare alcune torte deliziose.";
			this.Prevod[11].text = "Dopo aver mangiato caramelle strega cade in un sonno profondo, e solo allora le fate possono essere salvati.";
			this.Prevod[12].text = "Aiuta Popsy di fare come molti dolci possibili per salvare i suoi amici dalla terra delle fate.";
			this.Prevod[13].text = "Gioco\nPiù";
			// The copy reads Prevod[1] after this case has already written it, so both labels show
			// the same new text; moving this line above the Prevod[1] assignment would copy the
			// previous language's text.
			this.Prevod[14].text = this.Prevod[1].text;
			this.Prevod[15].text = "Prepara le torte o\ninvia la polvere magica alle fate per\n<b>SBLOCCARE ADESSO</b>!";
			break;

		case 4:
			this.Prevod[0].text = "Menú";
			this.Prevod[1].text = "Volver a\nempezar";
			this.Prevod[2].text = "Recargar";
			this.Prevod[3].text = "Salir";
			this.Prevod[4].text = "Paso";
			this.Prevod[5].text = "Guardar\nimagen";
			this.Prevod[6].text = "Fondo de\nescritorio";
			this.Prevod[7].text = "Compartir";
			this.Prevod[8].text = "Compartir en\nfacebook";
			this.Prevod[9].text = "Érase una vez una bruja malvada que atacó a las hadas de la tierra de los Cuentos de Hadas y cautivó a todas las ninfas. La pequeña Popsy logró esconderse dentro del reloj en la pared.";
			this.Prevod[10].text = "Popsy está tratando desesperadamente de rescatar a sus amigas las hadas. La única manera de alterar el plan de la bruja y distraerla para que no se coma a todas las hadas es hacer deliciosos pasteles.";
			this.Prevod[11].text = "Después de comer dulces la bruja caerá en un sueño profundo, y sólo entonces las hadas podrán ser salvadas.";
			this.Prevod[12].text = "Ayuda a Popsy a hacer tantos pasteles como sea posible, para salvar a sus amigas las hadas de la tierra de los Cuentos de Hadas.";
			this.Prevod[13].text = "Más\nJuegos";
			this.Prevod[14].text = this.Prevod[1].text;
			this.Prevod[15].text = "Elabora más pasteles o\nlleva polvos mágicos a las hadas para\n<b>¡LIBERAR EL NIVEL AHORA</b>!";
			break;

		case 5:
			this.Prevod[0].text = "Menú";
			this.Prevod[1].text = "Recomeçar";
			this.Prevod[2].text = "Recargar";
			this.Prevod[4].text = "Pular";
			this.Prevod[5].text = "Salvar\nimagem";
			this.Prevod[6].text = "Papel\nde parede";
			this.Prevod[7].text = "Compartilhar";
			this.Prevod[8].text = "Compartilhar\nno facebook";
			this.Prevod[9].text = "Era uma vez uma bruxa malvada que atacou as fadas da terra dos Contos de Fadas e prendeu todas as fadas. A pequena Popsy conseguiu se esconder dentro do relógio da parede.";
			this.Prevod[10].text = "Agora, Popsy está desesperada tentando salvar suas amigas fadas. O único jeito de atrapalhar os planos da bruxa e distrai-la para que ela não coma as fadas é fazer bolos deliciosos.";
			this.Prevod[11].text = "Depois de comer os doces, a bruxa cai num sono profundo e só assim as fadas podem ser salvas.";
			this.Prevod[12].text = "Ajude Popsy a fazer tanto bolos quanto possível para salvar suas amigas fadas da terra dos Contos de Fadas.";
			this.Prevod[13].text = "Mais\nJogos";
			this.Prevod[14].text = this.Prevod[1].text;
			this.Prevod[15].text = "Faça mais bolos\nou envie pó mágico às fadas para\n<b>LIBERAR AGORA</b>!";
			break;

		case 6:
			this.Prevod[0].text = "Mеню";
			this.Prevod[1].text = "Hачать\nзаново";
			this.Prevod[2].text = "Перезапустить";
			this.Prevod[4].text = "Пропуск";
			this.Prevod[5].text = "Сохранить\nизображение";
			this.Prevod[6].text = "Поставить\nобои";
			this.Prevod[7].text = "Поделиться";
			this.Prevod[8].text = "Поделиться на\nFacebook";
			this.Prevod[9].text = "Однажды злая ведьма напала на фей из страны сказок и захватила их всех в плен. Маленькой Попси удалось спрятаться в часах на стене.";
			this.Prevod[10].text = "Теперь Попси прилагает все усилия, чтобы спасти своих волшебных друзей. Единственный способ для разрушения плана злой ведьмы и спасения всех фей  испечь торты.";
			this.Prevod[11].text = "Съев свечи на тортах, ведьма заснет глубоким сном и только тогда феи будут спасены.";
			this.Prevod[12].text = "Помоги Попси сделать как можно больше тортов, чтобы спасти магических друзей из страны волшебных сказок.";
			this.Prevod[13].text = "Другие\nигры";
			this.Prevod[14].text = this.Prevod[1].text;
			this.Prevod[15].text = "Испеки еще тортов\nили отправь магическую пыль феям, чтобы\n<b>РАЗБЛОКИРОВАТЬ СЕЙЧАС</b>!";
			break;

		case 7:
			this.Prevod[0].text = "Menu";
			this.Prevod[1].text = "Zacznij\nod nowa";
			this.Prevod[2].text = "Załaduj\nponownie";
			this.Prevod[3].text = "Wyjdź";
			this.Prevod[4].text = "Przerwij";
			this.Prevod[5].text = "Zapisać";
			this.Prevod[6].text = "Tapetę";
			this.Prevod[7].text = "Udostępnij";
			this.Prevod[8].text = "Udostępnij\nna FB";
			this.Prevod[9].text = "Pewnego razu w Krainie Baśni pojawiła się zła czarownica która schwytała wszystkie wróżki. Jedynie mała Popsy zdołała umknąć wiedźmie chowając się w starym zegarze na ścianie.";
			this.Prevod[10].text = "Zrozpaczona Popsy próbuje teraz znaleźć sposób na uratowanie swoich przyjaciół.";
			this.Prevod[11].text = "Jedyną szansą na ocalenie wróżek jest nakarmienie żarłocznej wiedźmy ogromną ilością ciast i słodyczy, a kiedy wreszcie zaśnie, Popsy uwolni wszystkie inne wróżki!";
			this.Prevod[12].text = "Pomóż Popsy upiec wystarczająco dużo ciast i uratuj mieszkańców Krainy Baśni.";
			this.Prevod[13].text = "Więcej\ngier";
			this.Prevod[14].text = this.Prevod[1].text;
			this.Prevod[15].text = "Upewnij więcej ciasta lub\nwysłać magiczny pył do wróżki, aby\n<b>OTWARTO</b>!";
			break;

		case 8:
			this.Prevod[0].text = "Menu";
			this.Prevod[1].text = "Spustit\nznovu";
			this.Prevod[2].text = "Znovu\nnahrát";
			this.Prevod[4].text = "Přeskočit";
			this.Prevod[5].text = "Uložit";
			this.Prevod[6].text = "Tapetu";
			this.Prevod[7].text = "Sdílet";
			this.Prevod[8].text = "Sdílet\nna FB";
			this.Prevod[9].text = "Kdysi dávno jedna zlá čarodějnice napadla víly ze světa pohádek a zajala všechny víly. Malé Popsy se podařilo před ní ukrýt do hodin na zdi.";
			this.Prevod[10].text = "Popsy se teď zoufale snaží vysvobodit své vílí kamarády. Jediný způsob, jak překazit plán čarodějnice a odvést její pozornost od snězení všech víl, je upéct několik skvělých dortů.";
			this.Prevod[11].text = "Poté, co čarodějnice dorty sní, tak upadne do hlubokého spánku a pouze tehdy budou víly zachráněny.";
			this.Prevod[12].text = "Pomožte Popsy upéct tolik dortů, kolik jen jde, aby mohla zachránit své vílí přátelé ze světa pohádek.";
			this.Prevod[13].text = "Více\nher";
			this.Prevod[14].text = this.Prevod[1].text;
			this.Prevod[15].text = "Udělat další dorty nebo\nposlat kouzlo prachu, aby víly na\n<b>ODEMKNOUT NYNÍ</b>!";
			break;

		case 9:
			this.Prevod[0].text = "Meny";
			this.Prevod[1].text = "Starta\nom";
			this.Prevod[2].text = "Ladda\nom";
			this.Prevod[4].text = "Hoppa över";
			this.Prevod[5].text = "Spara\nbilden";
			this.Prevod[6].text = "Ställa\ntapet";
			this.Prevod[7].text = "Andel";
			this.Prevod[8].text = "Dela på\nFacebook";
			this.Prevod[9].text = "Gång i tiden en ond häxa hade anfallit älvorna från landet av sagor och fängslade alla feer. Little Popsy lyckades gömma sig i klockan på väggen.";
			this.Prevod[10].text = "Popsy är nu desperat försöker rädda sina fékompisar. Det enda sättet att rubba häxa  planen och distrahera henne från att äta alla älvorna är att göra några läckra kakor.";
			this.Prevod[11].text = "Efter att ha ätit godis häxa faller in i en djup sömn och bara då älvor kan sparas.";
			this.Prevod[12].text = "Hjälp Popsy att göra så många kakor som möjligt för att rädda sina vänner från sagornas land.";
			this.Prevod[13].text = "Fler\nSpel";
			this.Prevod[14].text = this.Prevod[1].text;
			this.Prevod[15].text = "Gör fler tårtor eller\nskicka magiska damm feer\n<b>LÅS UPP NU</b>!";
			break;

		case 10:
			this.Prevod[0].text = "Menu";
			this.Prevod[1].text = "Opnieuw\nbeginnen";
			this.Prevod[2].text = "Herladen";
			this.Prevod[3].text = "Uitgang";
			this.Prevod[4].text = "Overslaan";
			this.Prevod[5].text = "Afbeelding\nopslaan";
			this.Prevod[6].text = "Achtergrond";
			this.Prevod[7].text = "Deel";
			this.Prevod[8].text = "Deel\nop FB";
			this.Prevod[9].text = "Heel lang geleden was er een boze heks de elfjes uit het land van de sprookjes had aangevallen en alle feeën in de ban had. De kleine Popsy was erin geslaagd om zich te verbergen in de klok aan de muur.";
			this.Prevod[10].text = "Popsy probeert nu wanhopig haar sprookjes vrienden te redden. De enige manier om het plan van de heks te dwarsbomen is haar afleiden van het eten van alle feeën door een aantal heerlijke taarten te maken.";
			this.Prevod[11].text = "Na het eten van de taarten valt de heks in een diepe slaap en kunnen de feeën worden gered.";
			this.Prevod[12].text = "Help Popsy om zo veel mogelijk taarten maken om haar feeën vrienden te redden uit het land van de sprookjes.";
			this.Prevod[13].text = "Meer\nSpelletjes";
			this.Prevod[14].text = this.Prevod[1].text;
			this.Prevod[15].text = "Maken meer taarten of\nstuur magie stof om feeën te\n<b>ONTSLUITEN NU</b>!";
			break;

		case 11:
			this.Prevod[0].text = "Meni";
			this.Prevod[1].text = "Početi\nispočetka";
			this.Prevod[2].text = "Pokrenite\nigru";
			this.Prevod[4].text = "Preskoči";
			this.Prevod[5].text = "Sačuvajte\nsliku";
			this.Prevod[6].text = "Postavite\npozadinu";
			this.Prevod[7].text = "Podelite";
			this.Prevod[8].text = "Podelite na\nFacebook-u";
			this.Prevod[9].text = "Jednom davno Zla veštica je napala vile iz zemlje bajki i zarobila sve vile. Mala Popsy je uspela da se sakrije u zidnom satu.";
			this.Prevod[10].text = "Popsy sada očajnički pokušava da spasi svoje prijateljice vile. Jedini način da pokvari plan zle vestice i da joj odvrati paznju kako ne bi pojela vile je da napravi ukusne kolače.";
			this.Prevod[11].text = "Kada pojede slatkiše, veštica pada u dubok san, i tek onda vile mogu biti spasene.";
			this.Prevod[12].text = "Pomozite Popsy da napravi što više kolača kako bi spasila svoje prijatelje iz zemlje bajki.";
			this.Prevod[13].text = "Više\nigara";
			this.Prevod[14].text = this.Prevod[1].text;
			this.Prevod[15].text = "Napravite više kolača ili\npošaljite čarobnu prašinu vilama da biste\n<b>OTKLJUCALI ODMAH</b>!";
			break;

		case 12:
			this.Prevod[0].text = "Meni";
			this.Prevod[1].text = "Početi\nispočetka";
			this.Prevod[2].text = "Pokrenite\nigru";
			this.Prevod[4].text = "Preskoči";
			this.Prevod[5].text = "Sačuvajte\nsliku";
			this.Prevod[6].text = "Postavite\npozadinu";
			this.Prevod[7].text = "Podjelite";
			this.Prevod[8].text = "Podjelite na\nFacebook-u";
			this.Prevod[9].text = "Jednom davno zla vještica je napala vile iz zemlje bajki i zarobila sve vile. Mala Popsy je uspjela sakriti se u zidnom satu.";
			this.Prevod[10].text = "Popsy sada očajnički pokušava spasiti svoje prijateljice vile. Jedini način da pokvari plan zle vjestice i da joj odvrati paznju kako ne bi pojela vile je napraviti ukusne kolače.";
			this.Prevod[11].text = "Kada pojede slatkiše, vještica pada u dubok san, i tek onda vile mogu biti spašene.";
			this.Prevod[12].text = "Pomozite Popsy da napravi što više kolača kako bi spasila svoje prijatelje iz zemlje bajki.";
			this.Prevod[13].text = "Više\nigara";
			this.Prevod[14].text = this.Prevod[1].text;
			this.Prevod[15].text = "Napravite više kolača ili\npošaljite čarobnu prašinu vilama da biste\n<b>OTKLJUCALI ODMAH</b>!";
			break;

		case 13:
			this.Prevod[0].text = "Menü";
			this.Prevod[1].text = "Tekrar\nbaşla";
			this.Prevod[2].text = "Yeniden\nyüklemek";
			this.Prevod[4].text = "Atlamak";
			this.Prevod[5].text = "Görüntü\nkaydetmek";
			this.Prevod[6].text = "Duvar\nkağıdı";
			this.Prevod[7].text = "Pay";
			this.Prevod[8].text = "Facebook'da\npaylaş";
			this.Prevod[9].text = "Bir zamanlar kötü bir cadı Masallar diyarından periler saldırıya ve tüm periler büyüledi vardı. Duvardaki saate içine kendini gizlemek başardı Küçük Popsy.";
			this.Prevod[10].text = "Popsy şimdi umutsuzca onu peri arkadaşlarını kurtarmak için çalışıyor. Tek cadı `ın planı üzgün ve tüm periler yeme onu rahatsız etmek için bir yol bazı lezzetli kek yapmaktır.";
			this.Prevod[11].text = "şekerler cadı yeme derin bir uykuya düşer ve ancak o zaman periler kaydedilebilir sonra.";
			this.Prevod[12].text = "Masallar ülkesi onu periler arkadaşları kurtarmak için mümkün olduğu kadar çok kek yapmak için Popsy yardımcı olun.";
			this.Prevod[13].text = "Fazla\nOyunlar";
			this.Prevod[14].text = this.Prevod[1].text;
			this.Prevod[15].text = "Daha fazla pastayı yapaın veya\nsihirli tozu perilere gönderin\n<b>ŞİMDİ AÇIN</b>!";
			break;

		case 14:
			this.Prevod[0].text = "菜单";
			this.Prevod[1].text = "再次启动";
			this.Prevod[2].text = "重装";
			this.Prevod[4].text = "跳过";
			this.Prevod[5].text = "保存图像";
			this.Prevod[6].text = "设置为墙纸";
			this.Prevod[7].text = "共享";
			this.Prevod[8].text = "Facebook\n上分享";
			this.Prevod[9].text = "曾几何时一个邪恶的女巫攻击的仙女从童话故事的土地，迷住了所有的仙女。小Popsy设法隐藏自己到墙壁上的时钟。";
			this.Prevod[10].text = "Popsy现在拼命地抢救她的仙子朋友。打乱魔女`S计划，分散她的注意力从吃所有的仙女是做一些美味可口的蛋糕。，";
			this.Prevod[11].text = "吃糖果女巫下降后进入深度睡眠状态，然后才可以保存仙女。";
			this.Prevod[12].text = "帮助Popsy尽可能挽救她的仙子朋友们从童话故事的土地，使尽可能多的蛋糕。";
			this.Prevod[13].text = "更多游戏";
			this.Prevod[14].text = this.Prevod[1].text;
			this.Prevod[15].text = "制造更多蛋糕或发送魔法粉末给予仙女，\n此目的在于.\n即时解锁！";
			break;

		case 15:
			this.Prevod[0].text = "القائمة";
			this.Prevod[1].text = "البدء من جديد";
			this.Prevod[2].text = "دة التحميل.";
			this.Prevod[4].text = "تخطى";
			this.Prevod[5].text = "حفظ الصورة.";
			this.Prevod[6].text = " كخلفية";
			this.Prevod[7].text = "مشاركة";
			this.Prevod[8].text = " الفايسبوك";
			this.Prevod[9].text = "كان يا ماكان في قديم الزمان و سالف العصر و الاوان ساحرة شريرة هاجمت الجنيات من ارض الحكايات و اسرتهن.";
			this.Prevod[10].text = "بوبسي الصغيرة تمكنت من الاختباء في ساعة الحائط و هي الان تعمل بجد لايجاد حل لانقاذ صديقاتها الجنيات. الطريقة الوحيدة لافشال مخطط الساحرة  الشريرة و منعها من اكل الجنيات هي صنع الكعك اللذيذ.";
			this.Prevod[11].text = "بعد اكل الكعك الساحرة الشريرة ستغط في نوم عميق و عندها فقط يمكن انقاذ الجنيات .";
			this.Prevod[12].text = "ساعد بوبسي على صنع اكبر عدد من الكعك لانقاذ صديقاها الجنيات و العودة الى ارض الحكايات";
			this.Prevod[13].text = "أكثر الألعاب";
			this.Prevod[14].text = "البدء من جديد";
			this.Prevod[15].text = "اصنع المزيد من الكعك او قم بارسال الغبار السحري للجنيات حتى  \n<b>تفتح الان!</b>";
			break;

		case 16:
			this.Prevod[0].text = "Menu";
			this.Prevod[1].text = "Mulai\nlagi";
			this.Prevod[2].text = "Muat\nulang";
			this.Prevod[4].text = "Lewati";
			this.Prevod[5].text = "Simpan\ngambar";
			this.Prevod[6].text = "Tetapkan\nwallpaper";
			this.Prevod[7].text = "Berbagi";
			this.Prevod[8].text = "Berbagi di\nfacebook";
			this.Prevod[9].text = "Pada suatu hari, seorang penyihir jahat telah menyerang peri dari dunia Dongeng dan menangkap semua peri. Popsy Kecil berhasil menyembunyikan dirinya di dalam jam di dinding.";
			this.Prevod[10].text = "Popsy kini berusaha keras untuk menyelamatkan teman-teman perinya. Satu-satunya cara untuk mengacaukan rencana penyihir dan mengalihkan perhatiannya dari memakan semua peri adalah untuk membuat beberapa kue yang lezat.";
			this.Prevod[11].text = "Setelah memakan permen penyihir ter tidur nyenyak dan kemudian para peri bisa diselamatkan.";
			this.Prevod[12].text = "Bantu Popsy untuk membuat kue sebanyak mungkin untuk menyelamatkan teman-teman peri nya dari dunia Dongeng.";
			this.Prevod[13].text = "Lebih banyak\npermainan";
			this.Prevod[14].text = "Mulai\nlagi";
			this.Prevod[15].text = "Buat lebih banyak kue atau\nkirim debu sihir ke peri-peri untuk\n<b>تفتح BUKA SEKARANG</b>!";
			break;

		case 17:
			this.Prevod[0].text = "메뉴";
			this.Prevod[1].text = "다시 시작";
			this.Prevod[2].text = "다시 로드하기";
			this.Prevod[4].text = "건너뛰기";
			this.Prevod[5].text = "이미지 저장";
			this.Prevod[6].text = "배경";
			this.Prevod[7].text = "공유하기";
			this.Prevod[8].text = "페이스 북";
			this.Prevod[9].text = "옛날 옛날에 사악한 마녀가 동화나라의 요정들을 공격해서  모든 요정들을 납치했어요. ";
			this.Prevod[10].text = "작은 팝시는 벽시계 안에 겨우 몸을 숨겼지요. 팝시는 요정 친구들을 구출하기 위해 열심히 노력하고 있어요. ";
			this.Prevod[11].text = "마녀의 계획을 좌절시키고 마녀가 요정들을 잡아먹지 못하게 방해하는 유일한 방법은 맛있는 케이크를 만드는 거에요. 케이크를 다 먹으면 마녀는 깊은 잠에 빠지게 되고 그때 요정들을 구출할 수 있어요. ";
			this.Prevod[12].text = "팝시를 도와 최대한 많은 케이크를 만들어 동화나라의 요정 친구들을 구해 주세요.";
			this.Prevod[13].text = "더 게임";
			this.Prevod[14].text = "다시 시작";
			this.Prevod[15].text = "-더 많은 케익을 만들거나 마법 먼지를 요정들에게 보내서  \n<b>-지금 잠금을 열으세요 </b> ";
			break;

		case 18:
			this.Prevod[0].text = "メニュー";
			this.Prevod[1].text = "再開";
			this.Prevod[2].text = "リロード";
			this.Prevod[4].text = "スキップ";
			this.Prevod[5].text = "画像保存";
			this.Prevod[6].text = "壁紙として設定";
			this.Prevod[7].text = "共有";
			this.Prevod[8].text = "Facebook\nで共有";
			this.Prevod[9].text = "昔々、邪悪な魔女が童話の島から妖精を攻撃し、全ての妖精を拉致したことがありました。";
			this.Prevod[10].text = "幼いポプシーはやっとのこと壁掛け時計の中に隠れることができました。彼女は今必死になって妖精の友達を助けようとしています。";
			this.Prevod[11].text = "魔女の計画を覆し妖精の友達を食べようとする魔女の注意を反らす唯一の方法は、美味しいケーキ作りをすることです。キャンディを食べた後、魔女は深い眠りにつきその瞬間だけ妖精を助けることができます。";
			this.Prevod[12].text = "ポプシーの友達を助け出すためにできるだけたくさんのケーキを作って彼女をサポートしてください。";
			this.Prevod[13].text = "他のゲーム";
			this.Prevod[14].text = "再開";
			// Index 18 sets this label to an empty string, so the unlock prompt shows no text in
			// that language.
			this.Prevod[15].text = "";
			break;

		// The only case with image buttons: it starts the delayed swap to the Resources textures
		// and clears every label except 15, which gets the same prompt text as case 0.
		case 19:
			this.LokalizujTexture(19);
			this.Prevod[0].text = "";
			this.Prevod[1].text = "";
			this.Prevod[2].text = "";
			this.Prevod[4].text = "";
			this.Prevod[5].text = "";
			this.Prevod[6].text = "";
			this.Prevod[7].text = "";
			this.Prevod[8].text = "";
			this.Prevod[9].text = "";
			this.Prevod[10].text = "";
			this.Prevod[11].text = "";
			this.Prevod[12].text = "";
			this.Prevod[13].text = "";
			this.Prevod[14].text = "";
			// Cases 19 to 24 use the same prompt text as case 0 in this slot.
			this.Prevod[15].text = "Make more cakes\nor send magic dust to fairies to\n<b>UNLOCK NOW</b>!";
			break;

		case 20:
			this.Prevod[0].text = "Μενού";
			this.Prevod[1].text = "Ξεκινήστε\nαπό την αρχή";
			this.Prevod[2].text = "Φορτώστε";
			this.Prevod[4].text = "Παραλείπω";
			this.Prevod[5].text = "Αποθήκευστε";
			this.Prevod[6].text = "Φοντο";
			this.Prevod[7].text = "Μετοχή";
			this.Prevod[8].text = "Μοιραστείτε\nστο FB";
			this.Prevod[9].text = "Μια φορά κι έναν καιρό ήταν μια κακιά μάγισσα που γοητεύσε τις νεράιδες από τη γη των παραμυθιών. Η μικρή Ποπση κατάφερε να κρυφτεί μέσα στο ρολόι στον τοίχο.";
			this.Prevod[10].text = "Η Ποπση τώρα προσπαθεί απεγνωσμένα να σώσει τις φίλες νεράιδες της. Υπαρχει μονο ενας τρόπος για να ανατρέψει το σχέδιο της μάγισσας και να αποσπάσει από την κατανάλωση όλες τις νεράιδες είναι να κάνει κάποια νόστιμα κέικ.";
			this.Prevod[11].text = "Οταν εφαγα καραμέλες, μάγισσα πέφτει σε βαθύ ύπνο και μόνο τότε νεράιδες μπορουν να σωθουν.";
			this.Prevod[12].text = "Βοήθειστε την Ποπση να κάνει το κέικ για να σώσει νεράιδες φίλες της από τη γη των παραμυθιών.";
			this.Prevod[13].text = "Περισσότερα\nπαιχνίδια";
			this.Prevod[14].text = "Ξεκινήστε\nαπό την αρχή";
			this.Prevod[15].text = "Make more cakes\nor send magic dust to fairies to\n<b>UNLOCK NOW</b>!";
			break;

		case 21:
			this.Prevod[0].text = "Menu";
			this.Prevod[1].text = "Bắt đầu\nlại";
			this.Prevod[2].text = "Tải lại";
			this.Prevod[4].text = "Bỏ qua";
			this.Prevod[5].text = "Lưu hình\nảnh";
			this.Prevod[6].text = "Thiết lập\nlàm hình nền";
			this.Prevod[7].text = "Chia sẻ";
			this.Prevod[8].text = "Chia sẻ trên\nfacebook";
			this.Prevod[9].text = "Ngày xửa ngày xưa, một mụ phù thủy độc ác đã tấn công các nàng tiên từ vùng đất thần tiên và phù phép tất cả các nàng tiên. Popsy bé nhỏ đã ẩn mình vào đồng hồ trên tường.";
			this.Prevod[10].text = "Popsy hiện đang rất cố gắng để giải cứu những người bạn của mình. Cách duy nhất để làm đảo lộn kế hoạch của mụ phù thủy và đánh lạc hướng mụ khỏi việc ăn thịt tất cả các nàng tiên là làm cho mụ ta một số chiếc bánh thật ngon.";
			this.Prevod[11].text = "Sau khi ăn bánh, mụ phù thủy sẽ rơi vào một giấc ngủ triền miên và sau đó các nàng tiên có thể được cứu thoát.";
			this.Prevod[12].text = "Hãy giúp Popsy làm càng nhiều bánh càng tốt để cứu các nàng tiên cô khỏi vùng đất thần tiên.";
			this.Prevod[13].text = "Trò chơi\nnhiều hơn";
			this.Prevod[14].text = "Bắt đầu\nlại";
			this.Prevod[15].text = "Make more cakes\nor send magic dust to fairies to\n<b>UNLOCK NOW</b>!";
			break;

		case 22:
			this.Prevod[0].text = "Meniu";
			this.Prevod[1].text = "Incepe\ndin nou";
			this.Prevod[2].text = "Reîncarcă";
			this.Prevod[4].text = "Treci peste";
			this.Prevod[5].text = "Salvează";
			this.Prevod[6].text = "Wallpaper";
			this.Prevod[7].text = "Distribuie";
			this.Prevod[8].text = "Distribuie\npe FB";
			this.Prevod[9].text = "Odată ca niciodată a trait o vrăjitoare ce a atacat zânele din lumea basmelor și a capturat toate zânele. Micuța Popsy a reușit să se ascundă în ceasul din perete.";
			this.Prevod[10].text = "Popsy încească acum cu disperare să își salveze prietenele. Singura cale de a distruge planul vrăjitoarei este de a o distrage de la a mânca zânele prin coacerea de torture delocioase.";
			this.Prevod[11].text = "Odată ce mănâncă dulciurile, vrăjitoarea intră într-un somn adânc și doar atunci pot fi salvate zânele.";
			this.Prevod[12].text = "Ajut-o pe Popsy să facă torturile ce să îi salveze prietenele din lumea basmelor.";
			this.Prevod[13].text = "Mai Multe\nJocuri";
			this.Prevod[14].text = "Incepe\ndin nou";
			this.Prevod[15].text = "Make more cakes\nor send magic dust to fairies to\n<b>UNLOCK NOW</b>!";
			break;

		case 23:
			this.Prevod[0].text = "Меню";
			this.Prevod[1].text = "Започване\nотначало";
			this.Prevod[2].text = "Презареди";
			this.Prevod[4].text = "Пропускане";
			this.Prevod[5].text = "Запази\nкартинката";
			this.Prevod[6].text = "Задаване\nкато тапет";
			this.Prevod[7].text = "Споделяне";
			this.Prevod[8].text = "Споделяне\nвъв FB";
			this.Prevod[9].text = "Имало едно време една зла вещица, която нападнала и пленила всички феи, които живеели във Вълшебното кралство. Само малката Красна успяла да се скрие в един стенен часовник.";
			this.Prevod[10].text = "Сега тя отчаяно се опитва да спаси приятелите си. Има само един начин да се осуети плана на вещицата, за да не изяде всички феи – като се приготвят вкусни торти.";
			this.Prevod[11].text = "Всеки път, когато вещицата изяде торта, тя заспива и само тогава феите могат да бъдат спасени.";
			this.Prevod[12].text = "Помогни на Красна да приготви колкото може повече торти, за да спаси останалите феи от Вълшебното кралство.";
			this.Prevod[13].text = "Повече\nигри";
			this.Prevod[14].text = "Започване\nотначало";
			this.Prevod[15].text = "Make more cakes\nor send magic dust to fairies to\n<b>UNLOCK NOW</b>!";
			break;

		case 24:
			this.Prevod[0].text = "Menu";
			this.Prevod[1].text = "Mula\nkembali";
			this.Prevod[2].text = "Muat\nsemula";
			this.Prevod[4].text = "Langkau";
			this.Prevod[5].text = "Simpan\nimej";
			this.Prevod[6].text = "Set sebagai\nwallpaper";
			this.Prevod[7].text = "Kongsi";
			this.Prevod[8].text = "Kongsi di\nfacebook";
			this.Prevod[9].text = "Pada satu masa dahulu seorang ahli sihir jahat menyerang pari-pari dari alam Kisah Dongeng dan menangkap semua pari-pari. Popsy Kecil berjaya menyorok ke dalam jam dinding.";
			this.Prevod[10].text = "Popsy sekarang terdesak untuk menolong rakan pari-parinya. Satu-satunya jalan untuk menggagalkan rancangan si ahli sihir adalah untuk mengalih perhatiannya dari memakan pari-pari dengan membuat kek yang lazat.";
			this.Prevod[11].text = "Setelah makan manisan ahli sihir akan tidur lena dan pada waktu inilah pari-pari boleh diselamatkan.";
			this.Prevod[12].text = "Bantu Popsy untuk membuat seberapa banyak kek yang boleh untuk menyelamatkan rakan pari-parinya dari alam Kisah Dongeng.";
			this.Prevod[13].text = "Lebih\npermainan";
			this.Prevod[14].text = "Mulai\nkembali";
			this.Prevod[15].text = "Make more cakes\nor send magic dust to fairies to\n<b>UNLOCK NOW</b>!";
			break;
		}
	}
}
