// Stands in for the Unity engine: asset types (textures, materials, shaders, meshes, clips, text assets, fonts, sprites).
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace UnityEngine
{
    /// <summary>
    /// Texture, shader, material, mesh, audio, animation, text, sprite and font objects that keep
    /// their data in plain fields and dictionaries, with nothing uploaded to or drawn by a GPU.
    /// </summary>
    public enum TextureFormat { Alpha8 = 1, ARGB4444 = 2, RGB24 = 3, RGBA32 = 4, ARGB32 = 5, RGB565 = 7, DXT1 = 10, DXT5 = 12, RGBA4444 = 13, PVRTC_RGB4 = 32, PVRTC_RGBA4 = 33, ETC_RGB4 = 34 }
    public enum FilterMode { Point, Bilinear, Trilinear }
    public enum TextureWrapMode { Repeat, Clamp }

    public class Texture : Object
    {
        internal int m_width, m_height;
        public virtual int width { get { return m_width; } set { m_width = value; } }
        public virtual int height { get { return m_height; } set { m_height = value; } }
        public FilterMode filterMode { get; set; } = FilterMode.Bilinear;
        public TextureWrapMode wrapMode { get; set; }
        public int anisoLevel { get; set; } = 1;
        public float mipMapBias { get; set; }
    }

    public class Texture2D : Texture
    {
        Color32[] m_pixels;
        public TextureFormat format { get; private set; }
        public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true) { }
        public Texture2D(int width, int height, TextureFormat format, bool mipmap)
        {
            m_width = width; m_height = height; this.format = format;
            m_pixels = new Color32[Math.Max(0, width * height)];
        }
        public Texture2D() : this(2, 2) { }
        public int mipmapCount { get { return 1; } }
        /// <summary>
        /// Out-of-range coordinates are always clamped here, ignoring wrapMode, unlike Unity, which
        /// clamps or repeats them by the texture's wrap mode.
        /// </summary>
        public Color GetPixel(int x, int y) { return m_pixels.Length == 0 ? Color.clear : (Color)m_pixels[Mathf.Clamp(y, 0, m_height - 1) * m_width + Mathf.Clamp(x, 0, m_width - 1)]; }
        public void SetPixel(int x, int y, Color c) { if (x >= 0 && y >= 0 && x < m_width && y < m_height) m_pixels[y * m_width + x] = c; }
        public Color[] GetPixels() { return Array.ConvertAll(m_pixels, p => (Color)p); }
        public void SetPixels(Color[] c) { for (int i = 0; i < m_pixels.Length && i < c.Length; i++) m_pixels[i] = c[i]; }
        public Color32[] GetPixels32() { return (Color32[])m_pixels.Clone(); }
        public void SetPixels32(Color32[] c) { Array.Copy(c, m_pixels, Math.Min(c.Length, m_pixels.Length)); }
        public void Apply() { }
        public void Apply(bool updateMipmaps) { }
        public void Apply(bool updateMipmaps, bool makeNoLongerReadable) { }
        public bool Resize(int w, int h) { m_width = w; m_height = h; m_pixels = new Color32[w * h]; return true; }
        // Nothing is rendered, so the screen reads back as black.
        public void ReadPixels(Rect source, int destX, int destY)
        {
            for (int y = 0; y < (int)source.height; y++)
                for (int x = 0; x < (int)source.width; x++) SetPixel(destX + x, destY + y, Color.black);
        }
        public void ReadPixels(Rect source, int destX, int destY, bool recalculateMipMaps) { ReadPixels(source, destX, destY); }
        /// <summary>
        /// Decodes nothing in this stub: size and pixels stay unchanged and the result only says
        /// whether data was non-empty, unlike Unity, which loads the PNG or JPG and resizes the
        /// texture.
        /// </summary>
        public bool LoadImage(byte[] data) { return data != null && data.Length > 0; }
        public byte[] EncodeToPNG()
        {
            var raw = new MemoryStream();
            for (int y = m_height - 1; y >= 0; y--)
            {
                raw.WriteByte(0);
                for (int x = 0; x < m_width; x++) { var p = m_pixels[y * m_width + x]; raw.WriteByte(p.r); raw.WriteByte(p.g); raw.WriteByte(p.b); raw.WriteByte(p.a); }
            }
            var z = new MemoryStream();
            using (var zs = new ZLibStream(z, CompressionLevel.Optimal, true)) raw.WriteTo(zs);
            var png = new MemoryStream();
            png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 }, 0, 8);
            var ihdr = new byte[13];
            BE(ihdr, 0, (uint)m_width); BE(ihdr, 4, (uint)m_height); ihdr[8] = 8; ihdr[9] = 6;
            Chunk(png, "IHDR", ihdr); Chunk(png, "IDAT", z.ToArray()); Chunk(png, "IEND", new byte[0]);
            return png.ToArray();
        }
        /// <summary>
        /// Gives PNG bytes in this stub, unlike Unity, which encodes JPG.
        /// </summary>
        public byte[] EncodeToJPG() { return EncodeToPNG(); }
        static void BE(byte[] b, int o, uint v) { b[o] = (byte)(v >> 24); b[o + 1] = (byte)(v >> 16); b[o + 2] = (byte)(v >> 8); b[o + 3] = (byte)v; }
        static void Chunk(Stream s, string type, byte[] data)
        {
            var hdr = new byte[4]; BE(hdr, 0, (uint)data.Length); s.Write(hdr, 0, 4);
            byte[] body = new byte[4 + data.Length];
            Encoding.ASCII.GetBytes(type).CopyTo(body, 0); data.CopyTo(body, 4);
            s.Write(body, 0, body.Length);
            uint crc = 0xFFFFFFFF;
            foreach (byte b in body) { crc ^= b; for (int k = 0; k < 8; k++) crc = (crc >> 1) ^ (0xEDB88320u & (uint)-(int)(crc & 1)); }
            BE(hdr, 0, ~crc); s.Write(hdr, 0, 4);
        }
        public static Texture2D whiteTexture { get { var t = new Texture2D(4, 4); t.SetPixels(Array.ConvertAll(new Color[16], c => Color.white)); return t; } }
        public static Texture2D blackTexture { get { var t = new Texture2D(4, 4); t.SetPixels(Array.ConvertAll(new Color[16], c => Color.black)); return t; } }
    }

    public class RenderTexture : Texture
    {
        public RenderTexture(int width, int height, int depth) { m_width = width; m_height = height; }
        public static RenderTexture active { get; set; }
        public bool Create() { return true; }
        public void Release() { }
    }

    public class Shader : Object
    {
        static readonly Dictionary<string, Shader> s_shaders = new Dictionary<string, Shader>();
        public static Shader Find(string name)
        {
            lock (s_shaders)
            {
                // Any name, unknown ones included, gets a shader here, cached per name, unlike
                // Unity, which returns null for a shader it cannot find.
                if (!s_shaders.TryGetValue(name ?? "", out var s)) s_shaders[name ?? ""] = s = new Shader { m_name = name };
                return s;
            }
        }
        public int renderQueue { get { return 2000; } }
        public bool isSupported { get { return true; } }
        public static int PropertyToID(string name) { return name == null ? 0 : name.GetHashCode(); }
    }

    public class Material : Object
    {
        readonly Dictionary<string, object> m_props = new Dictionary<string, object>();
        public Material(Shader shader) { this.shader = shader; m_name = shader != null ? shader.name : ""; }
        public Material(Material source)
        {
            shader = source.shader; renderQueue = source.renderQueue; m_name = source.m_name;
            foreach (var kv in source.m_props) m_props[kv.Key] = kv.Value;
        }
        public Material(string contents) { m_name = ""; }
        public Shader shader { get; set; }
        public int renderQueue { get; set; } = 2000;
        public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
        public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }
        public Vector2 mainTextureOffset { get { return GetTextureOffset("_MainTex"); } set { SetTextureOffset("_MainTex", value); } }
        public Vector2 mainTextureScale { get { return GetTextureScale("_MainTex"); } set { SetTextureScale("_MainTex", value); } }
        T Get<T>(string key, T def) { return m_props.TryGetValue(key, out var v) && v is T t ? t : def; }
        /// <summary>
        /// _Color and _MainTex always count as present in this stub, whatever the shader, unlike
        /// Unity, which asks the shader.
        /// </summary>
        public bool HasProperty(string name) { return m_props.ContainsKey(name) || name == "_Color" || name == "_MainTex"; }
        public void SetColor(string name, Color c) { m_props[name] = c; }
        public Color GetColor(string name) { return Get(name, Color.white); }
        public void SetTexture(string name, Texture t) { m_props[name] = t; }
        public Texture GetTexture(string name) { return Get<Texture>(name, null); }
        public void SetTextureOffset(string name, Vector2 o) { m_props[name + "_ST_Offset"] = o; }
        public Vector2 GetTextureOffset(string name) { return Get(name + "_ST_Offset", Vector2.zero); }
        public void SetTextureScale(string name, Vector2 s) { m_props[name + "_ST_Scale"] = s; }
        public Vector2 GetTextureScale(string name) { return Get(name + "_ST_Scale", Vector2.one); }
        public void SetFloat(string name, float f) { m_props[name] = f; }
        public float GetFloat(string name) { return Get(name, 0f); }
        public void SetInt(string name, int i) { m_props[name] = (float)i; }
        public int GetInt(string name) { return (int)Get(name, 0f); }
        public void SetVector(string name, Vector4 v) { m_props[name] = v; }
        public Vector4 GetVector(string name) { return Get(name, Vector4.zero); }
        public void CopyPropertiesFromMaterial(Material m) { foreach (var kv in m.m_props) m_props[kv.Key] = kv.Value; }
    }

    public class Mesh : Object
    {
        public Vector3[] vertices { get; set; } = new Vector3[0];
        public int[] triangles { get; set; } = new int[0];
        public Vector2[] uv { get; set; } = new Vector2[0];
        public Vector3[] normals { get; set; } = new Vector3[0];
        public Color[] colors { get; set; } = new Color[0];
        public Color32[] colors32 { get; set; } = new Color32[0];
        public int vertexCount { get { return vertices.Length; } }
        public Bounds bounds
        {
            get
            {
                if (vertices.Length == 0) return new Bounds();
                var b = new Bounds(vertices[0], Vector3.zero);
                foreach (var v in vertices) b.Encapsulate(v);
                return b;
            }
        }
        public void Clear() { vertices = new Vector3[0]; triangles = new int[0]; uv = new Vector2[0]; normals = new Vector3[0]; colors = new Color[0]; }
        public void RecalculateBounds() { }
        public void RecalculateNormals() { }
        public void MarkDynamic() { }
    }

    public class AudioClip : Object
    {
        public float length { get; set; }
        /// <summary>
        /// Fixed values in this stub, unlike Unity, which reports the clip's own sample count,
        /// channels and frequency.
        /// </summary>
        public int samples { get { return 0; } }
        public int channels { get { return 1; } }
        public int frequency { get { return 44100; } }
        public bool isReadyToPlay { get { return true; } }
    }

    public class AnimationClip : Object
    {
        public float length { get; set; }
        public float frameRate { get; set; } = 60f;
        public WrapMode wrapMode { get; set; }
        public bool legacy { get; set; } = true;
    }

    public class TextAsset : Object
    {
        internal byte[] m_bytes = new byte[0];
        public TextAsset() { }
        internal TextAsset(string name, byte[] bytes) { m_name = name; m_bytes = bytes ?? new byte[0]; }
        public string text
        {
            get
            {
                int skip = m_bytes.Length >= 3 && m_bytes[0] == 0xEF && m_bytes[1] == 0xBB && m_bytes[2] == 0xBF ? 3 : 0;
                return Encoding.UTF8.GetString(m_bytes, skip, m_bytes.Length - skip);
            }
        }
        public byte[] bytes { get { return m_bytes; } }
        public override string ToString() { return text; }
    }

    public class Sprite : Object
    {
        public Texture2D texture { get; set; }
        public Rect rect { get; set; }
        /// <summary>
        /// Measures the rect in pixels around the origin, ignoring pivot and pixels per unit,
        /// unlike Unity's world-unit sprite bounds.
        /// </summary>
        public Bounds bounds { get { return new Bounds(Vector3.zero, new Vector3(rect.width, rect.height, 0)); } }
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) { return new Sprite { texture = texture, rect = rect }; }
    }

    public class Font : Object
    {
        public Material material { get; set; }
        public bool dynamic { get { return true; } }
        public int fontSize { get { return 16; } }
        public Font() { }
        public Font(string name) { m_name = name; }
        public void RequestCharactersInTexture(string characters) { }
        public void RequestCharactersInTexture(string characters, int size) { }
        public void RequestCharactersInTexture(string characters, int size, FontStyle style) { }
        public bool GetCharacterInfo(char ch, out CharacterInfo info) { return GetCharacterInfo(ch, out info, 16, FontStyle.Normal); }
        public bool GetCharacterInfo(char ch, out CharacterInfo info, int size) { return GetCharacterInfo(ch, out info, size, FontStyle.Normal); }
        public bool GetCharacterInfo(char ch, out CharacterInfo info, int size, FontStyle style)
        {
            int s = size > 0 ? size : 16;
            // Always succeeds with an invented width, half the size below code 128, unlike Unity,
            // which returns false for a character not yet in the font texture.
            info = new CharacterInfo { index = ch, size = s, style = style, width = s * (ch < 128 ? 0.5f : 1f) };
            return true;
        }
        public bool HasCharacter(char c) { return true; }
        public static event Action<Font> textureRebuilt;
        internal static void Rebuilt(Font f) { textureRebuilt?.Invoke(f); }
    }
    public enum FontStyle { Normal, Bold, Italic, BoldAndItalic }
    public struct CharacterInfo
    {
        public int index, size;
        public float width;
        public FontStyle style;
        public Rect uv, vert;
        public bool flipped;
    }
}
