// Stand-in for the Unity engine (UnityEngine.dll): objects, GameObjects, components, behaviours and
// transforms, with only the members that the game's scripts, the host and the tests call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        string ime = "";
        internal bool unisten;

        public virtual string name { get { return ime; } set { ime = value; } }

        public static bool operator ==(Object a, Object b)
        {
            bool aNema = ReferenceEquals(a, null) || a.unisten;
            bool bNema = ReferenceEquals(b, null) || b.unisten;
            if (aNema || bNema) return aNema && bNema;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return o != null; }
        public override bool Equals(object o) { return o is Object x ? this == x : (o == null && unisten); }
        public override int GetHashCode() { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this); }
        public override string ToString() { return name; }

        public static Object Instantiate(Object original) { return Motor.Kloniraj(original, null, null); }
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return Motor.Kloniraj(original, position, rotation); }
        public static void Destroy(Object obj) { if (obj != null) Motor.ZaUnistenje(obj); }

        internal virtual Object Kopija() { return (Object)MemberwiseClone(); }
    }

    public class GameObject : Object
    {
        internal readonly Transform tr;
        internal readonly List<Component> komponente = new List<Component>();
        internal bool prefab;
        bool aktivan = true;

        public string tag = "Untagged";

        public GameObject(string name)
        {
            this.name = name;
            tr = new Transform();
            tr.go = this;
            komponente.Add(tr);
            Motor.Dodaj(this);
        }

        public Transform transform { get { return tr; } }
        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return aktivan; } }
        public bool activeInHierarchy { get { return aktivan && (tr.parent == null || tr.parent.gameObject.activeInHierarchy); } }
        [Obsolete("GameObject.active is obsolete. Use GameObject.SetActive(), activeSelf or activeInHierarchy.")]
        public bool active { get { return activeInHierarchy; } }

        public void SetActive(bool value)
        {
            if (aktivan == value) return;
            bool bilo = activeInHierarchy;
            aktivan = value;
            if (bilo != activeInHierarchy) Motor.PromenaAktivnosti(this, !bilo);
        }

        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }

        public Component GetComponent(Type type)
        {
            foreach (Component k in komponente) if (type.IsInstanceOfType(k) && !k.unisten) return k;
            return null;
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(Type type)
        {
            foreach (RequireComponent rc in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (GetComponent(rc.m_Type0) == null) AddComponent(rc.m_Type0);
            Component k = (Component)Activator.CreateInstance(type);
            k.go = this;
            komponente.Add(k);
            Motor.NovaKomponenta(k);
            return k;
        }

        public void SendMessage(string methodName) { Motor.Poruka(this, methodName, null, false); }
        public void SendMessage(string methodName, object value) { Motor.Poruka(this, methodName, value, true); }
    }

    public class Component : Object
    {
        internal GameObject go;

        public override string name { get { return go.name; } set { go.name = value; } }
        public GameObject gameObject { get { return go; } }
        public Transform transform { get { return go.transform; } }
        public string tag { get { return go.tag; } }
        public T GetComponent<T>() { return go.GetComponent<T>(); }
        public Component GetComponent(Type type) { return go.GetComponent(type); }
        public void SendMessage(string methodName) { go.SendMessage(methodName); }
        public void SendMessage(string methodName, object value) { go.SendMessage(methodName, value); }

        internal virtual Component Kloniraj(GameObject novi)
        {
            // The copy shares every field with the original, so its references still point at the
            // original's objects. Unity's Instantiate copies only serialized fields and redirects
            // references to objects inside the cloned hierarchy to their clones.
            Component k = (Component)MemberwiseClone();
            k.go = novi;
            return k;
        }
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// This is a plain field here, so setting it calls neither OnEnable nor OnDisable, unlike
        /// Unity's enabled property.
        /// </summary>
        public bool enabled = true;
    }

    public class Coroutine
    {
        internal MonoBehaviour vlasnik;
        internal IEnumerator iter;
        internal object ceka;
        internal int kadar;
        internal float vreme;
        internal bool zivi = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool probudjen, startovan;

        public Coroutine StartCoroutine(IEnumerator routine) { return Motor.PokreniKorutinu(this, routine); }
        public void StopCoroutine(Coroutine routine) { if (routine != null) routine.zivi = false; }
        public static void print(object message) { Debug.Log(message); }

        internal override Component Kloniraj(GameObject novi)
        {
            MonoBehaviour m = (MonoBehaviour)base.Kloniraj(novi);
            m.probudjen = m.startovan = false;
            return m;
        }

        internal bool Pozovi(string metod, params object[] argumenti)
        {
            MethodInfo mi = Motor.Metod(GetType(), metod);
            if (mi == null) return false;
            object[] a = mi.GetParameters().Length == 0 ? null : argumenti;
            try { mi.Invoke(this, a); }
            catch (TargetInvocationException e) { Motor.Greska(e.InnerException); }
            return true;
        }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        public Type m_Type0;
        /// <summary>
        /// The stub has only the one-type constructor, while Unity's RequireComponent also takes
        /// two or three types.
        /// </summary>
        public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
    }

    public class Transform : Component
    {
        Vector3 lp, ls = Vector3.one;
        Transform roditelj;
        internal readonly List<Transform> deca = new List<Transform>();

        public Quaternion rotation = Quaternion.identity;

        public Vector3 localPosition { get { return lp; } set { lp = value; } }
        public Vector3 localScale { get { return ls; } set { ls = value; } }
        public Vector3 lossyScale { get { return roditelj == null ? ls : Vector3.Scale(roditelj.lossyScale, ls); } }

        public Vector3 position
        {
            get { return roditelj == null ? lp : roditelj.position + Vector3.Scale(roditelj.lossyScale, lp); }
            set { lp = roditelj == null ? value : Podeli(value - roditelj.position, roditelj.lossyScale); }
        }

        /// <summary>Keeps the world position and size, as Unity does.</summary>
        public Transform parent
        {
            get { return roditelj; }
            set
            {
                Vector3 p = position, s = lossyScale;
                if (roditelj != null) roditelj.deca.Remove(this);
                roditelj = value;
                if (value != null) value.deca.Add(this);
                position = p;
                ls = value == null ? s : Podeli(s, value.lossyScale);
            }
        }

        public int childCount { get { return deca.Count; } }
        public Transform GetChild(int index) { return deca[index]; }

        public Transform Find(string n)
        {
            Transform t = this;
            foreach (string deo in n.Split('/'))
            {
                t = t.deca.Find(d => d.name == deo);
                if (t == null) return null;
            }
            return t;
        }

        public Transform FindChild(string n) { return Find(n); }

        static Vector3 Podeli(Vector3 a, Vector3 b)
        {
            return new Vector3(b.x == 0 ? 0 : a.x / b.x, b.y == 0 ? 0 : a.y / b.y, b.z == 0 ? 0 : a.z / b.z);
        }
    }
}
