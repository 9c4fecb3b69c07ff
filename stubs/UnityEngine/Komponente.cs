// Stand-in for the Unity engine's components and assets: camera, renderer and materials, colliders,
// placeholder animations, particle systems, audio, text meshes, textures with a real PNG encoder,
// Resources with blank placeholder art, and WWWForm. Nothing is rendered.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;

namespace UnityEngine
{
    /// <summary>Orthographic, looking along +z.</summary>
    public class Camera : Behaviour
    {
        public float orthographicSize = 5f;

        float Razmera { get { return Screen.height / (2f * orthographicSize); } }

        /// <summary>
        /// Ignores the camera's rotation and handles only orthographic projection, unlike Unity,
        /// which applies the full camera transform and projection.
        /// </summary>
        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            Vector3 c = transform.position;
            return new Vector3((p.x - c.x) * Razmera + Screen.width / 2f, (p.y - c.y) * Razmera + Screen.height / 2f, p.z - c.z);
        }

        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            Vector3 c = transform.position;
            return new Vector3((p.x - Screen.width / 2f) / Razmera + c.x, (p.y - Screen.height / 2f) / Razmera + c.y, p.z + c.z);
        }

        public Ray ScreenPointToRay(Vector3 p)
        {
            return new Ray(ScreenToWorldPoint(new Vector3(p.x, p.y, 0)), new Vector3(0, 0, 1));
        }
    }

    public class Material : Object
    {
        public Texture mainTexture;
        public Vector2 mainTextureOffset = Vector2.zero;
        public Vector2 mainTextureScale = Vector2.one;
        public Color color = Color.white;

        /// <summary>
        /// Only "_Color" is stored; other names are ignored, unlike Unity, which sets any named
        /// colour property.
        /// </summary>
        public void SetColor(string name, Color value) { if (name == "_Color") color = value; }
    }

    public class Renderer : Component
    {
        Material[] mats = { new Material() };

        public bool enabled = true;
        public Material material { get { return mats[0]; } set { mats[0] = value; } }
        public Material[] materials { get { return mats; } set { mats = value; } }
        public Bounds bounds { get { return Bounds.Od(transform); } }

        internal override Component Kloniraj(GameObject novi)
        {
            Renderer r = (Renderer)base.Kloniraj(novi);
            r.mats = mats.Select(m => (Material)m.Kopija()).ToArray();
            return r;
        }
    }

    public class Collider : Component
    {
        public bool enabled = true;
        public Bounds bounds { get { return Bounds.Od(transform); } }
    }

    public class BoxCollider : Collider { }

    public class AnimationState
    {
        public string name;
        public float length = 1f;
        public float speed = 1f;
    }

    /// <summary>Every clip is a blank placeholder of one second.</summary>
    public class Animation : Behaviour
    {
        Dictionary<string, AnimationState> stanja = new Dictionary<string, AnimationState>();
        string klip;
        float kraj;

        /// <summary>For the host: the clip last played.</summary>
        public string Klip { get { return klip; } }

        public AnimationState this[string name]
        {
            get
            {
                // An unknown name creates a one-second state here, where Unity gives null.
                if (!stanja.TryGetValue(name, out AnimationState s)) stanja[name] = s = new AnimationState { name = name };
                return s;
            }
        }

        public bool isPlaying { get { return klip != null && Time.time < kraj; } }

        /// <summary>
        /// Returns true even for a name with no clip, unlike Unity, which returns false when it
        /// cannot play.
        /// </summary>
        public bool Play(string animation)
        {
            AnimationState s = this[animation];
            klip = animation;
            kraj = Time.time + s.length / Math.Max(Math.Abs(s.speed), 0.0001f);
            return true;
        }

        public void Stop() { klip = null; }

        internal override Component Kloniraj(GameObject novi)
        {
            Animation a = (Animation)base.Kloniraj(novi);
            a.stanja = new Dictionary<string, AnimationState>();
            return a;
        }
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public float volume = 1f;
        public AudioClip clip;
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    public static class AudioListener
    {
        public static float volume = 1f;
    }

    public class TextMesh : Component
    {
        public string text = "";
    }

    public class Texture : Object
    {
        public virtual int width { get { return 0; } }
        public virtual int height { get { return 0; } }
    }

    public enum TextureFormat { RGB24 = 3 }

    public class Texture2D : Texture
    {
        readonly int w, h;
        readonly byte[] pikseli;

        public Texture2D(int width, int height, TextureFormat format, bool mipmap)
        {
            w = width;
            h = height;
            pikseli = new byte[w * h * 3];
        }

        internal Texture2D(string ime) : this(1, 1, TextureFormat.RGB24, false) { name = ime; }

        public override int width { get { return w; } }
        public override int height { get { return h; } }

        /// <summary>Reads the screen, which is blank since nothing is rendered; what falls outside is clipped.</summary>
        public void ReadPixels(Rect source, int destX, int destY)
        {
            for (int y = 0; y < source.height && destY + y < h; y++)
                for (int x = 0; x < source.width && destX + x < w; x++)
                    if (source.x + x < Screen.width && source.y + y < Screen.height)
                        Array.Clear(pikseli, ((destY + y) * w + destX + x) * 3, 3);
        }

        /// <summary>
        /// Does nothing; in Unity it uploads the pixel changes to the GPU.
        /// </summary>
        public void Apply() { }

        public byte[] EncodeToPNG()
        {
            MemoryStream sirovo = new MemoryStream();
            using (ZLibStream z = new ZLibStream(sirovo, CompressionLevel.Optimal, true))
                for (int y = h - 1; y >= 0; y--)
                {
                    z.WriteByte(0);
                    z.Write(pikseli, y * w * 3, w * 3);
                }
            MemoryStream png = new MemoryStream();
            png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 }, 0, 8);
            byte[] ihdr = new byte[13];
            UpisiBroj(ihdr, 0, (uint)w);
            UpisiBroj(ihdr, 4, (uint)h);
            ihdr[8] = 8;
            ihdr[9] = 2;
            Deo(png, "IHDR", ihdr);
            Deo(png, "IDAT", sirovo.ToArray());
            Deo(png, "IEND", new byte[0]);
            return png.ToArray();
        }

        static void UpisiBroj(byte[] b, int i, uint v)
        {
            b[i] = (byte)(v >> 24); b[i + 1] = (byte)(v >> 16); b[i + 2] = (byte)(v >> 8); b[i + 3] = (byte)v;
        }

        static void Deo(Stream s, string tip, byte[] podaci)
        {
            byte[] b = new byte[12 + podaci.Length];
            UpisiBroj(b, 0, (uint)podaci.Length);
            Encoding.ASCII.GetBytes(tip, 0, 4, b, 4);
            podaci.CopyTo(b, 8);
            uint crc = 0xFFFFFFFF;
            for (int i = 4; i < 8 + podaci.Length; i++)
            {
                crc ^= b[i];
                for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
            }
            UpisiBroj(b, 8 + podaci.Length, ~crc);
            s.Write(b, 0, b.Length);
        }
    }

    public static class Resources
    {
        static readonly Dictionary<string, Object> sredstva = new Dictionary<string, Object>();

        internal static void Resetuj() { sredstva.Clear(); }

        /// <summary>For the scene: an asset served under a path.</summary>
        public static void Registruj(string path, Object asset) { sredstva[path] = asset; }

        /// <summary>The asset registered under the path, else a blank placeholder texture named by it.</summary>
        public static Object Load(string path)
        {
            // Unity's Resources.Load gives null where no asset exists at the path; here such a
            // path yields a 1×1 black texture, kept under the path.
            if (!sredstva.TryGetValue(path, out Object o) || o == null) sredstva[path] = o = new Texture2D(path);
            return o;
        }

        /// <summary>
        /// Does nothing and returns nothing, where Unity's starts an unload and returns an
        /// AsyncOperation.
        /// </summary>
        public static void UnloadUnusedAssets() { }
    }

    public class WWWForm
    {
        readonly string granica = "----" + Guid.NewGuid().ToString("N");
        readonly MemoryStream telo = new MemoryStream();

        public void AddField(string fieldName, string value)
        {
            Zaglavlje("Content-Disposition: form-data; name=\"" + fieldName + "\"");
            Pisi(Encoding.UTF8.GetBytes(value + "\r\n"));
        }

        public void AddBinaryData(string fieldName, byte[] contents, string fileName)
        {
            Zaglavlje("Content-Disposition: form-data; name=\"" + fieldName + "\"; filename=\"" + fileName + "\"\r\nContent-Type: application/octet-stream");
            Pisi(contents);
            Pisi(Encoding.ASCII.GetBytes("\r\n"));
        }

        public byte[] data
        {
            get
            {
                MemoryStream m = new MemoryStream();
                telo.WriteTo(m);
                byte[] kraj = Encoding.ASCII.GetBytes("--" + granica + "--\r\n");
                m.Write(kraj, 0, kraj.Length);
                return m.ToArray();
            }
        }

        void Zaglavlje(string z) { Pisi(Encoding.UTF8.GetBytes("--" + granica + "\r\n" + z + "\r\n\r\n")); }
        void Pisi(byte[] b) { telo.Write(b, 0, b.Length); }
    }
}
