// Stand-in for Easy Save 2 (ES2): each save file is a JSON object of tag -> value; paths are "file?tag=name".
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

/// <summary>
/// Unlike Easy Save 2, which keeps tagged data in its own binary format and puts a relative file
/// name under Application.persistentDataPath, this stub keeps each file as a JSON object of tag to
/// value at the path as given, so a relative name resolves against the process's working directory.
/// </summary>
public static class ES2
{
	static void Split(string path, out string file, out string tag)
	{
		int q = path.IndexOf("?tag=", StringComparison.Ordinal);
		if (q < 0)
		{
			file = path;
			tag = null;
		}
		else
		{
			file = path.Substring(0, q);
			tag = path.Substring(q + 5);
		}
	}

	static Dictionary<string, object> ReadFile(string file)
	{
		if (!File.Exists(file))
			return new Dictionary<string, object>();
		return MiniJSON.Json.Deserialize(File.ReadAllText(file)) as Dictionary<string, object> ?? new Dictionary<string, object>();
	}

	static void WriteFile(string file, Dictionary<string, object> tags)
	{
		string dir = Path.GetDirectoryName(Path.GetFullPath(file));
		Directory.CreateDirectory(dir);
		File.WriteAllText(file, MiniJSON.Json.Serialize(tags));
	}

	static object Read(string path)
	{
		Split(path, out string file, out string tag);
		Dictionary<string, object> tags = ReadFile(file);
		if (tag == null || !tags.TryGetValue(tag, out object value))
			throw new KeyNotFoundException("ES2: no data at " + path);
		return value;
	}

	static object ToJsonValue(object value)
	{
		if (value is IDictionary dict)
		{
			Dictionary<string, object> d = new Dictionary<string, object>();
			foreach (DictionaryEntry e in dict)
				d[System.Convert.ToString(e.Key, System.Globalization.CultureInfo.InvariantCulture)] = ToJsonValue(e.Value);
			return d;
		}
		if (value is IEnumerable list && !(value is string))
		{
			List<object> l = new List<object>();
			foreach (object item in list)
				l.Add(ToJsonValue(item));
			return l;
		}
		return value;
	}

	static T To<T>(object value)
	{
		Type t = typeof(T);
		if (value == null)
			return default(T);
		if (t.IsEnum)
			return (T)Enum.ToObject(t, System.Convert.ToInt64(value));
		return (T)System.Convert.ChangeType(value, t, System.Globalization.CultureInfo.InvariantCulture);
	}

	static List<object> ReadList(string path)
	{
		return Read(path) as List<object> ?? throw new InvalidDataException("ES2: not a list at " + path);
	}

	public static void Save<T>(T value, string path)
	{
		Split(path, out string file, out string tag);
		if (tag == null)
			throw new ArgumentException("ES2: a tag is needed to save into " + path);
		Dictionary<string, object> tags = ReadFile(file);
		tags[tag] = ToJsonValue(value);
		WriteFile(file, tags);
	}

	public static bool Exists(string path)
	{
		Split(path, out string file, out string tag);
		if (tag == null)
			return File.Exists(file);
		return ReadFile(file).ContainsKey(tag);
	}

	public static void Delete(string path)
	{
		Split(path, out string file, out string tag);
		if (tag == null)
		{
			if (File.Exists(file))
				File.Delete(file);
			return;
		}
		Dictionary<string, object> tags = ReadFile(file);
		if (tags.Remove(tag))
			WriteFile(file, tags);
	}

	public static T Load<T>(string path)
	{
		return To<T>(Read(path));
	}

	public static List<T> LoadList<T>(string path)
	{
		List<T> result = new List<T>();
		foreach (object item in ReadList(path))
			result.Add(To<T>(item));
		return result;
	}

	public static T[] LoadArray<T>(string path)
	{
		return LoadList<T>(path).ToArray();
	}

	public static HashSet<T> LoadHashSet<T>(string path)
	{
		return new HashSet<T>(LoadList<T>(path));
	}

	public static Dictionary<TKey, TValue> LoadDictionary<TKey, TValue>(string path)
	{
		Dictionary<string, object> d = Read(path) as Dictionary<string, object> ?? throw new InvalidDataException("ES2: not a dictionary at " + path);
		Dictionary<TKey, TValue> result = new Dictionary<TKey, TValue>();
		foreach (KeyValuePair<string, object> kv in d)
			result[To<TKey>(kv.Key)] = To<TValue>(kv.Value);
		return result;
	}
}
