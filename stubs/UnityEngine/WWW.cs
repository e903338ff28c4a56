// Stands in for the Unity engine: WWW (real HTTP off-thread, host names mapped to 127.0.0.1 ports), WWWForm, AssetBundle, Caching.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
    /// <summary>
    /// Starts each request on the thread pool when constructed, and fills in bytes, headers and
    /// error when it ends. A shared in-flight count and event let AwaitNetwork hold a frame until a
    /// request finishes. Non-file requests reach only hosts that HostMap resolves to a loopback
    /// address.
    /// </summary>
    public class WWW : IDisposable
    {
        static readonly HttpClient s_http = new HttpClient(new SocketsHttpHandler { UseCookies = false, AllowAutoRedirect = true }) { Timeout = TimeSpan.FromSeconds(30) };
        static int s_inFlight;
        static readonly System.Threading.AutoResetEvent s_finished = new System.Threading.AutoResetEvent(false);
        // While requests are in flight a frame waits up to its time step of real time for one to finish, so frames don't outrun the network.
        internal static void AwaitNetwork(float seconds)
        {
            if (System.Threading.Volatile.Read(ref s_inFlight) > 0) s_finished.WaitOne(TimeSpan.FromSeconds(Math.Max(0.001f, seconds)));
        }
        volatile bool m_done;
        byte[] m_bytes = new byte[0];
        string m_error;
        Dictionary<string, string> m_headers = new Dictionary<string, string>();
        AssetBundle m_bundle;
        bool m_bundleMade;
        Texture2D m_texture;

        public string url { get; private set; }
        public bool isDone { get { return m_done; } }
        /// <summary>
        /// Jumps from 0 to 1 when the request ends, unlike Unity, where progress climbs during the
        /// download.
        /// </summary>
        public float progress { get { return m_done ? 1f : 0f; } }
        public float uploadProgress { get { return m_done ? 1f : 0f; } }
        public int bytesDownloaded { get { return m_done ? m_bytes.Length : 0; } }
        public string error { get { return m_done ? m_error : null; } }
        public byte[] bytes { get { return m_done ? m_bytes : new byte[0]; } }
        public int size { get { return bytes.Length; } }
        public Dictionary<string, string> responseHeaders { get { return m_done ? m_headers : new Dictionary<string, string>(); } }
        public ThreadPriority threadPriority { get; set; }
        public string text
        {
            get
            {
                byte[] b = bytes;
                int skip = b.Length >= 3 && b[0] == 0xEF && b[1] == 0xBB && b[2] == 0xBF ? 3 : 0;
                return Encoding.UTF8.GetString(b, skip, b.Length - skip);
            }
        }
        public Texture2D texture
        {
            get
            {
                if (m_texture != null) return m_texture;
                var t = new Texture2D(2, 2);
                byte[] b = bytes;
                // Only reads width and height from a PNG header and holds no pixels; other data
                // stays 2x2, whereas Unity decodes the downloaded image into the texture.
                if (b.Length >= 24 && b[1] == 'P' && b[2] == 'N' && b[3] == 'G')
                    t.Resize(b[16] << 24 | b[17] << 16 | b[18] << 8 | b[19], b[20] << 24 | b[21] << 16 | b[22] << 8 | b[23]);
                return m_texture = t;
            }
        }
        public Texture2D textureNonReadable { get { return texture; } }
        /// <summary>
        /// Returns an empty clip, where Unity builds the clip from the downloaded data.
        /// </summary>
        public AudioClip audioClip { get { return new AudioClip(); } }
        public AudioClip GetAudioClip(bool threeD) { return new AudioClip(); }
        public AssetBundle assetBundle
        {
            get
            {
                if (!m_done || m_error != null) return null;
                if (!m_bundleMade) { m_bundleMade = true; m_bundle = AssetBundle.CreateFromMemoryImmediate(m_bytes); }
                return m_bundle;
            }
        }
        /// <summary>
        /// Empty body, so the texture is left as is, whereas Unity loads the downloaded image into
        /// it.
        /// </summary>
        public void LoadImageIntoTexture(Texture2D tex) { }

        public WWW(string url) : this(url, null, null) { }
        public WWW(string url, WWWForm form) : this(url, form.data, form.headers) { }
        public WWW(string url, byte[] postData) : this(url, postData, null) { }
        public WWW(string url, byte[] postData, Dictionary<string, string> headers)
        {
            this.url = url;
            var h = headers != null ? new Dictionary<string, string>(headers) : new Dictionary<string, string>();
            System.Threading.Interlocked.Increment(ref s_inFlight);
            Task.Run(() => Fetch(url, postData, h));
        }
        /// <summary>
        /// Ignores version and crc and keeps no cache, so every call downloads again, unlike Unity.
        /// </summary>
        public static WWW LoadFromCacheOrDownload(string url, int version) { return new WWW(url); }
        public static WWW LoadFromCacheOrDownload(string url, int version, uint crc) { return new WWW(url); }

        async Task Fetch(string url, byte[] post, Dictionary<string, string> headers)
        {
            try
            {
                var uri = new Uri(url);
                if (uri.IsFile)
                {
                    if (File.Exists(uri.LocalPath)) m_bytes = File.ReadAllBytes(uri.LocalPath);
                    else m_error = "Couldn't open file " + uri.LocalPath;
                    return;
                }
                string originalHost = uri.Authority;
                Uri target = HostMap.Map(uri);
                // Unity would contact the named host; here an unmapped host that is not loopback
                // ends the request with this error and no connection is made.
                if (target == null) { m_error = "Cannot resolve destination host"; EngineHost.Log("[Engine] WWW: host not mapped to 127.0.0.1: " + uri.Host); return; }
                var req = new HttpRequestMessage(post != null ? HttpMethod.Post : HttpMethod.Get, target);
                req.Headers.TryAddWithoutValidation("X-Forwarded-Host", originalHost);
                if (post != null)
                {
                    req.Content = new ByteArrayContent(post);
                    if (!headers.ContainsKey("Content-Type")) req.Content.Headers.TryAddWithoutValidation("Content-Type", "application/x-www-form-urlencoded");
                }
                foreach (var kv in headers)
                    if (!req.Headers.TryAddWithoutValidation(kv.Key, kv.Value) && req.Content != null)
                    {
                        req.Content.Headers.Remove(kv.Key);
                        req.Content.Headers.TryAddWithoutValidation(kv.Key, kv.Value);
                    }
                using (var resp = await s_http.SendAsync(req).ConfigureAwait(false))
                {
                    m_bytes = await resp.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
                    var hd = new Dictionary<string, string>();
                    string status = "HTTP/" + resp.Version.ToString(2) + " " + (int)resp.StatusCode + " " + resp.ReasonPhrase;
                    hd["STATUS"] = status;
                    foreach (var kv in resp.Headers) hd[kv.Key.ToUpperInvariant()] = string.Join(", ", kv.Value);
                    foreach (var kv in resp.Content.Headers) hd[kv.Key.ToUpperInvariant()] = string.Join(", ", kv.Value);
                    m_headers = hd;
                    if ((int)resp.StatusCode >= 400) m_error = (int)resp.StatusCode + " " + resp.ReasonPhrase;
                }
            }
            catch (Exception e)
            {
                m_error = e is TaskCanceledException ? "Request timeout" : e.InnerException?.Message ?? e.Message;
            }
            finally { m_done = true; System.Threading.Interlocked.Decrement(ref s_inFlight); s_finished.Set(); }
        }

        public void Dispose() { }
        public static string EscapeURL(string s) { return Uri.EscapeDataString(s ?? ""); }
        /// <summary>
        /// The encoding argument is ignored and UTF-8 is always used, unlike Unity, which escapes
        /// with the given encoding.
        /// </summary>
        public static string EscapeURL(string s, Encoding e) { return EscapeURL(s); }
        public static string UnEscapeURL(string s) { return Uri.UnescapeDataString((s ?? "").Replace('+', ' ')); }
        public static string UnEscapeURL(string s, Encoding e) { return UnEscapeURL(s); }
    }

    // DRAVELIO_HOSTS="patch.example=127.0.0.1:8080,cdn.example=127.0.0.1:8081" and/or the file named by DRAVELIO_HOSTS_FILE
    // (the same entries, one or more a line, '#' starts a comment) map the host names the code names to loopback ports.
    // The request goes to the mapped address; the name the code used travels in the X-Forwarded-Host header. Unmapped outside hosts fail.
    internal static class HostMap
    {
        static readonly Dictionary<string, string> s_manual = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        static Dictionary<string, string> s_env;
        static string s_envKey;
        // Read again whenever the variables (or the file's time) change; MapHost entries come on top.
        internal static Dictionary<string, string> Entries
        {
            get
            {
                lock (s_manual)
                {
                    string file = Environment.GetEnvironmentVariable("DRAVELIO_HOSTS_FILE"), hosts = Environment.GetEnvironmentVariable("DRAVELIO_HOSTS");
                    bool hasFile = !string.IsNullOrEmpty(file) && File.Exists(file);
                    string key = file + "|" + hosts + "|" + (hasFile ? File.GetLastWriteTimeUtc(file).Ticks : 0);
                    if (s_env == null || key != s_envKey)
                    {
                        var m = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                        if (hasFile) foreach (var line in File.ReadAllLines(file)) Parse(line.Split('#')[0], m);
                        Parse(hosts, m);
                        s_env = m; s_envKey = key;
                    }
                    var all = new Dictionary<string, string>(s_env, StringComparer.OrdinalIgnoreCase);
                    foreach (var kv in s_manual) all[kv.Key] = kv.Value;
                    return all;
                }
            }
        }
        static void Parse(string s, Dictionary<string, string> m)
        {
            if (string.IsNullOrWhiteSpace(s)) return;
            foreach (var e in s.Split(new[] { ',', ';', ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int i = e.IndexOf('=');
                if (i > 0) m[e.Substring(0, i).Trim()] = e.Substring(i + 1).Trim();
            }
        }
        internal static void Set(string host, string target) { lock (s_manual) s_manual[host] = target; }
        internal static Uri Map(Uri uri)
        {
            string t;
            var entries = Entries;
            if (!entries.TryGetValue(uri.Authority, out t) && !entries.TryGetValue(uri.Host, out t))
                return uri.IsLoopback ? uri : null;
            var b = new UriBuilder(uri);
            int colon = t.LastIndexOf(':');
            b.Host = colon > 0 ? t.Substring(0, colon) : t;
            if (colon > 0) b.Port = int.Parse(t.Substring(colon + 1));
            Uri r = b.Uri;
            return r.IsLoopback ? r : null;
        }
    }

    public sealed class WWWForm
    {
        readonly List<KeyValuePair<string, string>> m_fields = new List<KeyValuePair<string, string>>();
        readonly List<Tuple<string, byte[], string, string>> m_files = new List<Tuple<string, byte[], string, string>>();
        readonly string m_boundary = "----UnityBoundary" + Guid.NewGuid().ToString("N").Substring(0, 16);
        public void AddField(string fieldName, string value) { m_fields.Add(new KeyValuePair<string, string>(fieldName, value ?? "")); }
        public void AddField(string fieldName, int i) { AddField(fieldName, i.ToString()); }
        public void AddBinaryData(string fieldName, byte[] contents) { AddBinaryData(fieldName, contents, "file.dat", "application/octet-stream"); }
        public void AddBinaryData(string fieldName, byte[] contents, string fileName) { AddBinaryData(fieldName, contents, fileName, "application/octet-stream"); }
        public void AddBinaryData(string fieldName, byte[] contents, string fileName, string mimeType)
        {
            m_files.Add(Tuple.Create(fieldName, contents ?? new byte[0], fileName ?? "file.dat", mimeType ?? "application/octet-stream"));
        }
        public Dictionary<string, string> headers
        {
            get
            {
                return new Dictionary<string, string>
                {
                    { "Content-Type", m_files.Count == 0 ? "application/x-www-form-urlencoded" : "multipart/form-data; boundary=\"" + m_boundary + "\"" }
                };
            }
        }
        public byte[] data
        {
            get
            {
                if (m_files.Count == 0)
                {
                    var parts = m_fields.ConvertAll(kv => WWW.EscapeURL(kv.Key) + "=" + WWW.EscapeURL(kv.Value));
                    return Encoding.UTF8.GetBytes(string.Join("&", parts));
                }
                var ms = new MemoryStream();
                void W(string s) { var b = Encoding.UTF8.GetBytes(s); ms.Write(b, 0, b.Length); }
                foreach (var kv in m_fields)
                    W("--" + m_boundary + "\r\nContent-Type: text/plain; charset=\"utf-8\"\r\nContent-disposition: form-data; name=\"" + kv.Key + "\"\r\n\r\n" + kv.Value + "\r\n");
                foreach (var f in m_files)
                {
                    W("--" + m_boundary + "\r\nContent-Type: " + f.Item4 + "\r\nContent-disposition: form-data; name=\"" + f.Item1 + "\"; filename=\"" + f.Item3 + "\"\r\n\r\n");
                    ms.Write(f.Item2, 0, f.Item2.Length);
                    W("\r\n");
                }
                W("--" + m_boundary + "--\r\n");
                return ms.ToArray();
            }
        }
    }

    // A bundle here is a folder or a zip of assets: text files load as TextAssets by name (extension optional).
    public class AssetBundle : Object
    {
        readonly Dictionary<string, byte[]> m_entries = new Dictionary<string, byte[]>(StringComparer.OrdinalIgnoreCase);
        readonly Dictionary<string, Object> m_loaded = new Dictionary<string, Object>(StringComparer.OrdinalIgnoreCase);
        void Add(string path, byte[] data)
        {
            path = path.Replace('\\', '/');
            m_entries[path] = data;
            string file = Path.GetFileName(path);
            if (!m_entries.ContainsKey(file)) m_entries[file] = data;
            string bare = Path.GetFileNameWithoutExtension(file);
            if (!m_entries.ContainsKey(bare)) m_entries[bare] = data;
        }
        public static AssetBundle CreateFromFile(string path)
        {
            if (Directory.Exists(path))
            {
                var b = new AssetBundle { m_name = Path.GetFileName(path) };
                foreach (var f in Directory.GetFiles(path, "*", SearchOption.AllDirectories)) b.Add(Path.GetRelativePath(path, f), File.ReadAllBytes(f));
                return b;
            }
            if (!File.Exists(path)) return null;
            var r = CreateFromMemoryImmediate(File.ReadAllBytes(path));
            if (r != null) r.m_name = Path.GetFileNameWithoutExtension(path);
            return r;
        }
        public static AssetBundle CreateFromMemoryImmediate(byte[] binary)
        {
            // Only zip data starting with "PK" loads; data in Unity's own bundle format, which
            // Unity reads, gives null here.
            if (binary == null || binary.Length < 4 || binary[0] != 'P' || binary[1] != 'K') return null;
            try
            {
                var b = new AssetBundle();
                using (var zip = new ZipArchive(new MemoryStream(binary), ZipArchiveMode.Read))
                    foreach (var e in zip.Entries)
                    {
                        if (e.FullName.EndsWith("/")) continue;
                        using (var s = e.Open()) { var ms = new MemoryStream(); s.CopyTo(ms); b.Add(e.FullName, ms.ToArray()); }
                    }
                return b;
            }
            catch (InvalidDataException) { return null; }
        }
        public static AssetBundleCreateRequest CreateFromMemory(byte[] binary)
        {
            // Loads at once and returns an already finished request, where Unity loads the bundle
            // in the background.
            var q = new AssetBundleCreateRequest { m_bundle = CreateFromMemoryImmediate(binary) };
            q.m_done = true;
            return q;
        }
        /// <summary>
        /// Always null, whereas Unity returns the main asset when the bundle was built with one.
        /// </summary>
        public Object mainAsset { get { return null; } }
        public bool Contains(string name) { return m_entries.ContainsKey(name); }
        public Object Load(string name) { return Load(name, typeof(Object)); }
        public Object Load(string name, Type type)
        {
            if (name == null) return null;
            if (m_loaded.TryGetValue(name, out var o) && !IsNull(o)) return o;
            if (m_entries.TryGetValue(name, out var data) && (type == null || type.IsAssignableFrom(typeof(TextAsset))))
                o = new TextAsset(Path.GetFileNameWithoutExtension(name), data);
            else if (Resources.IsArtType(type)) o = Resources.Placeholder(name, type);
            if (o != null) m_loaded[name] = o;
            return o;
        }
        public T LoadAsset<T>(string name) where T : Object { return Load(name, typeof(T)) as T; }
        public Object LoadAsset(string name, Type type) { return Load(name, type); }
        public AssetBundleRequest LoadAsync(string name, Type type) { var q = new AssetBundleRequest { m_asset = Load(name, type) }; q.m_done = true; return q; }
        public Object[] LoadAll()
        {
            var r = new List<Object>();
            foreach (var k in new List<string>(m_entries.Keys)) if (!k.Contains("/") && !Path.HasExtension(k)) r.Add(Load(k));
            return r.ToArray();
        }
        public Object[] LoadAll(Type type) { return Array.FindAll(LoadAll(), o => type.IsInstanceOfType(o)); }
        public void Unload(bool unloadAllLoadedObjects)
        {
            if (unloadAllLoadedObjects) foreach (var o in m_loaded.Values) if (o != null) o.m_destroyed = true;
            m_loaded.Clear();
            m_destroyed = true;
        }
    }
    public class AssetBundleCreateRequest : AsyncOperation
    {
        internal AssetBundle m_bundle;
        public AssetBundle assetBundle { get { return m_bundle; } }
    }
    public class AssetBundleRequest : AsyncOperation
    {
        internal Object m_asset;
        public Object asset { get { return m_asset; } }
    }

    public static class Caching
    {
        public static bool ready { get { return true; } }
        public static bool enabled { get; set; } = true;
        public static long maximumAvailableDiskSpace { get; set; } = 4L << 30;
        public static long spaceOccupied { get { return 0; } }
        public static int expirationDelay { get; set; } = 150 * 24 * 3600;
        public static bool CleanCache() { return true; }
        /// <summary>
        /// Always false and nothing is stored, so no version ever counts as cached, unlike Unity.
        /// </summary>
        public static bool IsVersionCached(string url, int version) { return false; }
    }
}
