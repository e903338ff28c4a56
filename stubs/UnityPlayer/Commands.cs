// Stand-in for the Unity player's input: a line `Type.Method [args]` calls that public method on the live
// component of that type, adding the component to the scene first when the scene has none; `Type#N.Method` calls it on
// the Nth live component of that type (a list's row), counted from 0. `?Type[#N].member.member...` prints the value of
// that path of public fields and properties (what a page shows: `?PageShopGoods.m_rubyCount.text`).
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace UnityPlayer
{
	public static class Commands
	{
		public static void Run(string line)
		{
			string[] words = line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0) return;
			if (words[0].StartsWith("?"))
			{
				try { Show(line.Trim().Substring(1)); }
				catch (Exception e) { Console.WriteLine("[UnityPlayer] " + line + " failed: " + e.Message); }
				return;
			}
			int dot = words[0].LastIndexOf('.');
			if (dot <= 0)
			{
				Console.WriteLine("[UnityPlayer] expected Type.Method [args]: " + line);
				return;
			}
			try
			{
				Invoke(words[0].Substring(0, dot), words[0].Substring(dot + 1), words.Skip(1).ToArray());
			}
			catch (Exception e)
			{
				Console.WriteLine("[UnityPlayer] " + words[0] + " failed: " + (e is TargetInvocationException && e.InnerException != null ? e.InnerException : e));
			}
		}

		public static object Invoke(string typeName, string methodName, string[] args)
		{
			// Type#N: the Nth live component of that type (a row of a list), counted from 0
			int index = -1, hash = typeName.IndexOf('#');
			if (hash > 0)
			{
				index = int.Parse(typeName.Substring(hash + 1));
				typeName = typeName.Substring(0, hash);
			}
			Type type = FindType(typeName);
			if (type == null) throw new ArgumentException("no component type " + typeName);
			MethodInfo method = type.GetMethods(BindingFlags.Public | BindingFlags.Instance)
				.FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length == args.Length);
			if (method == null) throw new ArgumentException("no public " + typeName + "." + methodName + " taking " + args.Length + " argument(s)");

			Component target = Target(type, index, true);
			ParameterInfo[] parameters = method.GetParameters();
			object[] values = new object[args.Length];
			for (int i = 0; i < args.Length; i++)
				values[i] = Convert(args[i], parameters[i].ParameterType);
			Console.WriteLine("[UnityPlayer] " + target.name + ": " + typeName + "." + methodName + "(" + string.Join(", ", args) + ")");
			return method.Invoke(target, values);
		}

		static Component Target(Type type, int index, bool add)
		{
			if (index >= 0)
			{
				UnityEngine.Object[] live = UnityEngine.Object.FindObjectsOfType(type);
				if (index >= live.Length) throw new ArgumentException("only " + live.Length + " live " + type.Name);
				return (Component)live[index];
			}
			Component target = UnityEngine.Object.FindObjectOfType(type) as Component;
			if (target == null && add)
				target = new GameObject(type.Name).AddComponent(type);
			return target;
		}

		static void Show(string path)
		{
			string[] parts = path.Split('.');
			int index = -1, hash = parts[0].IndexOf('#');
			if (hash > 0)
			{
				index = int.Parse(parts[0].Substring(hash + 1));
				parts[0] = parts[0].Substring(0, hash);
			}
			Type type = FindType(parts[0]);
			object value = type == null ? null : Target(type, index, false);
			for (int i = 1; i < parts.Length && value != null; i++)
			{
				MemberInfo member = value.GetType().GetMember(parts[i], BindingFlags.Public | BindingFlags.Instance).FirstOrDefault();
				value = member is FieldInfo ? ((FieldInfo)member).GetValue(value) : member is PropertyInfo ? ((PropertyInfo)member).GetValue(value) : null;
			}
			Console.WriteLine("[UnityPlayer] " + path + " = " + (value ?? "null"));
		}

		static Type FindType(string name)
		{
			foreach (Assembly assembly in new[] { typeof(PatchScene).Assembly, typeof(Component).Assembly }.Concat(AppDomain.CurrentDomain.GetAssemblies()))
			{
				Type[] types;
				try { types = assembly.GetTypes(); }
				catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
				Type type = types.FirstOrDefault(t => (t.FullName == name || t.Name == name) && typeof(Component).IsAssignableFrom(t));
				if (type != null) return type;
			}
			return null;
		}

		static object Convert(string text, Type type)
		{
			if (type == typeof(string)) return text;
			if (type.IsEnum) return Enum.Parse(type, text, true);
			if (type == typeof(Guid)) return Guid.Parse(text);
			// a button or row handed by name
			if (type == typeof(GameObject)) return GameObject.Find(text);
			return System.Convert.ChangeType(text, type, System.Globalization.CultureInfo.InvariantCulture);
		}
	}
}
