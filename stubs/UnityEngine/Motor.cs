// Stand-in for the Unity engine's player loop: scenes, the frame (Awake, OnEnable, Start, Update,
// coroutines, LateUpdate, OnGUI, end of frame, destroys, scene loads), SendMessage, Instantiate and
// Destroy. The host drives it frame by frame; it is not part of Unity's API.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Motor
    {
        public const float VremeKadra = 1f / 30f;

        internal static readonly List<GameObject> objekti = new List<GameObject>();
        static readonly List<MonoBehaviour> skripte = new List<MonoBehaviour>();
        static readonly List<Coroutine> korutine = new List<Coroutine>();
        static readonly List<Object> zaUnistenje = new List<Object>();
        static readonly Dictionary<string, Action> scene = new Dictionary<string, Action>();
        static readonly Dictionary<(Type, string), MethodInfo> metodi = new Dictionary<(Type, string), MethodInfo>();
        static string scenaZaUcitavanje;
        static bool gradnja;

        /// <summary>Where every line the game prints goes (log lines, activity calls, URLs).</summary>
        public static Action<string> Ispis = Console.WriteLine;
        /// <summary>Exceptions thrown by the game's scripts, which Unity logs and goes on.</summary>
        public static readonly List<Exception> Greske = new List<Exception>();
        public static int BrojKadra { get; private set; }
        public static bool Zavrseno { get; internal set; }
        public static string Scena { get; private set; }
        public static IEnumerable<GameObject> Objekti { get { return objekti; } }

        /// <summary>A new player: empty world, time zero, PlayerPrefs read from the data folder.</summary>
        public static void Pokreni(string podaci)
        {
            Ocisti();
            scene.Clear();
            Greske.Clear();
            BrojKadra = 0;
            Zavrseno = false;
            Time.Resetuj();
            Input.Pusti();
            AudioListener.volume = 1;
            Resources.Resetuj();
            Application.persistentDataPath = podaci;
            PlayerPrefs.Ucitaj();
        }

        public static void RegistrujScenu(string ime, Action gradi) { scene[ime] = gradi; }
        internal static bool ImaScenu(string ime) { return scene.ContainsKey(ime); }
        internal static void ZakaziScenu(string ime) { scenaZaUcitavanje = ime; }

        public static void UcitajScenu(string ime)
        {
            Ocisti();
            Scena = ime;
            gradnja = true;
            try { scene[ime](); }
            finally { gradnja = false; }
            foreach (GameObject go in objekti.ToList())
                if (go.activeSelf && go.transform.parent == null) PromenaAktivnosti(go, true);
        }

        static void Ocisti()
        {
            foreach (GameObject go in objekti.ToList())
                if (go.transform.parent == null && !go.unisten) Unisti(go);
            objekti.Clear();
            skripte.Clear();
            korutine.Clear();
            zaUnistenje.Clear();
        }

        /// <summary>Makes a built object and its children a prefab: outside the scene, never updated or hit.</summary>
        public static GameObject KaoPrefab(GameObject go)
        {
            foreach (GameObject g in Stablo(go))
            {
                g.prefab = true;
                objekti.Remove(g);
                foreach (Component k in g.komponente) if (k is MonoBehaviour m) skripte.Remove(m);
            }
            return go;
        }

        internal static IEnumerable<GameObject> Stablo(GameObject go)
        {
            yield return go;
            foreach (Transform d in go.transform.deca.ToList())
                foreach (GameObject g in Stablo(d.gameObject)) yield return g;
        }

        internal static void Dodaj(GameObject go) { objekti.Add(go); }

        internal static void NovaKomponenta(Component k)
        {
            if (!(k is MonoBehaviour m) || k.go.prefab) return;
            skripte.Add(m);
            if (!gradnja && k.go.activeInHierarchy) Probudi(m);
        }

        static void Probudi(MonoBehaviour m)
        {
            if (!m.probudjen) { m.probudjen = true; m.Pozovi("Awake"); }
            if (Radi(m)) m.Pozovi("OnEnable");
        }

        /// <summary>Awake and OnEnable, or OnDisable with its coroutines stopped, down the hierarchy.</summary>
        internal static void PromenaAktivnosti(GameObject go, bool sad)
        {
            if (gradnja || go.prefab) return;
            foreach (Component k in go.komponente.ToList())
            {
                if (!(k is MonoBehaviour m) || m.unisten) continue;
                if (sad) Probudi(m);
                else
                {
                    foreach (Coroutine c in korutine) if (c.vlasnik == m) c.zivi = false;
                    if (m.enabled && m.probudjen) m.Pozovi("OnDisable");
                }
            }
            foreach (Transform d in go.transform.deca.ToList())
                if (d.gameObject.activeSelf) PromenaAktivnosti(d.gameObject, sad);
        }

        internal static MethodInfo Metod(Type t, string ime)
        {
            if (!metodi.TryGetValue((t, ime), out MethodInfo mi))
            {
                mi = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                      .FirstOrDefault(x => x.Name == ime && x.GetParameters().Length <= 1 && x.DeclaringType != typeof(Object) && x.DeclaringType != typeof(Component));
                metodi[(t, ime)] = mi;
            }
            return mi;
        }

        internal static void Poruka(GameObject go, string ime, object vrednost, bool saVrednoscu)
        {
            bool primljeno = false;
            if (go.activeInHierarchy)
                foreach (Component k in go.komponente.ToList())
                    if (k is MonoBehaviour m && !m.unisten) primljeno |= m.Pozovi(ime, vrednost);
            if (!primljeno) Debug.LogError("SendMessage " + ime + " has no receiver!");
        }

        /// <summary>Sends OnApplicationPause to every active behaviour, as the activity does on pause and resume.</summary>
        public static void Pauza(bool pauza)
        {
            foreach (MonoBehaviour m in skripte.ToList())
                if (Radi(m)) m.Pozovi("OnApplicationPause", pauza);
        }

        internal static void Greska(Exception e)
        {
            Greske.Add(e);
            Ispis(e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace);
        }

        internal static Coroutine PokreniKorutinu(MonoBehaviour m, IEnumerator iter)
        {
            Coroutine c = new Coroutine { vlasnik = m, iter = iter };
            korutine.Add(c);
            Nastavi(c);
            return c;
        }

        static void Nastavi(Coroutine c)
        {
            bool dalje;
            try { dalje = c.iter.MoveNext(); }
            catch (Exception e) { Greska(e); dalje = false; }
            if (!dalje) { c.zivi = false; return; }
            c.ceka = c.iter.Current;
            c.kadar = BrojKadra;
            if (c.ceka is WaitForSeconds w) c.vreme = Time.time + w.sekunde;
        }

        static void Korutine(Func<Coroutine, bool> spremna)
        {
            foreach (Coroutine c in korutine.Where(x => x.zivi && spremna(x)).ToList())
                if (c.zivi && !c.vlasnik.unisten) Nastavi(c);
            korutine.RemoveAll(x => !x.zivi || x.vlasnik.unisten);
        }

        static bool Radi(MonoBehaviour m) { return !m.unisten && m.enabled && m.go.activeInHierarchy; }

        /// <summary>Calls a message on each started behaviour that is still running when its turn comes.</summary>
        static void Svima(string metod)
        {
            foreach (MonoBehaviour m in skripte.ToList())
                if (m.startovan && Radi(m)) m.Pozovi(metod);
        }

        /// <summary>One frame of the player loop.</summary>
        public static void Korak()
        {
            BrojKadra++;
            Time.Napreduj(VremeKadra);
            foreach (MonoBehaviour m in skripte.ToList())
                if (!m.startovan && Radi(m)) { m.startovan = true; m.Pozovi("Start"); }
            Svima("Update");
            Korutine(c => c.kadar < BrojKadra && !(c.ceka is WaitForEndOfFrame) && (!(c.ceka is WaitForSeconds) || Time.time >= c.vreme));
            Svima("LateUpdate");
            GUI.Pocni();
            Svima("OnGUI");
            Korutine(c => c.ceka is WaitForEndOfFrame);
            // Destroys run here after OnGUI and the end-of-frame coroutines, so an object
            // destroyed this frame still gets OnGUI. Unity finishes destroys after the Update loop
            // and before rendering.
            foreach (Object o in zaUnistenje.ToList()) Unisti(o);
            zaUnistenje.Clear();
            Input.Pusti();
            if (scenaZaUcitavanje != null)
            {
                string s = scenaZaUcitavanje;
                scenaZaUcitavanje = null;
                UcitajScenu(s);
            }
        }

        internal static void ZaUnistenje(Object o) { zaUnistenje.Add(o); }

        static void Unisti(Object o)
        {
            if (o.unisten) return;
            // Destroying a component here only marks it destroyed. Unity also calls OnDisable and
            // OnDestroy on a MonoBehaviour that is destroyed while it is running.
            if (!(o is GameObject go)) { o.unisten = true; return; }
            if (go.activeInHierarchy) PromenaAktivnosti(go, false);
            foreach (GameObject g in Stablo(go))
            {
                foreach (Component k in g.komponente)
                    if (k is MonoBehaviour m && m.probudjen) m.Pozovi("OnDestroy");
                foreach (Component k in g.komponente) k.unisten = true;
                g.unisten = true;
                objekti.Remove(g);
            }
            foreach (Coroutine c in korutine) if (c.vlasnik.unisten) c.zivi = false;
            skripte.RemoveAll(m => m.unisten);
            go.transform.parent = null;
        }

        internal static Object Kloniraj(Object original, Vector3? pozicija, Quaternion? rotacija)
        {
            // A component is copied here on its own, with its original GameObject. Unity's
            // Instantiate of a component clones its whole GameObject and returns the copy of that
            // component.
            if (!(original is GameObject go))
            {
                Object kopija = original.Kopija();
                kopija.name = original.name + "(Clone)";
                return kopija;
            }
            GameObject klon = KlonirajStablo(go, null);
            klon.name = go.name + "(Clone)";
            if (pozicija.HasValue) klon.transform.position = pozicija.Value;
            if (rotacija.HasValue) klon.transform.rotation = rotacija.Value;
            if (klon.activeSelf) PromenaAktivnosti(klon, true);
            return klon;
        }

        static GameObject KlonirajStablo(GameObject go, Transform roditelj)
        {
            bool bilaGradnja = gradnja;
            gradnja = true;
            GameObject klon = new GameObject(go.name) { tag = go.tag };
            gradnja = bilaGradnja;
            if (!go.activeSelf) klon.SetActive(false);
            if (roditelj != null) { klon.transform.parent = roditelj; }
            klon.transform.localPosition = go.transform.localPosition;
            klon.transform.localScale = go.transform.localScale;
            klon.transform.rotation = go.transform.rotation;
            foreach (Component k in go.komponente)
            {
                if (k is Transform) continue;
                Component nova = k.Kloniraj(klon);
                klon.komponente.Add(nova);
                if (nova is MonoBehaviour m) skripte.Add(m);
            }
            foreach (Transform d in go.transform.deca) KlonirajStablo(d.gameObject, klon.transform);
            return klon;
        }
    }
}
