// Stand-in for the Unity player's input: a line `Type.Method [args]` calls that public method on the live
// component of that type (a hidden one when none shows), adding the component to the scene first when the scene has
// none; `Type#N.Method` calls it on the Nth live component of that type (a list's row), counted from 0, and
// `Type.m_field.Method` on one of its fields
// (`PageX.m_input.set_value some text` types into a page's input). `?Type[#N].member.member...` prints the value of
// that path of public fields and properties (what a page shows: `?PageShopGoods.m_rubyCount.text`). `pause` and `resume`
// leave the app and come back to it, as a phone's home button and its return do (OnApplicationPause). `tap` is a tap on
// the screen: a press and release of the left mouse button, which the next frame reads. The Unity side of a
// Java plug-in (a component holding a Java class: AndroidRaven, NMUnityController, NativeUtil) takes no line, nor does
// another component of its GameObject, nor SendMessage, SendMessageUpwards or BroadcastMessage on any target: its methods
// call the phone, whose answers reach its callbacks by UnitySendMessage; none is a button.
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
			if (words[0] == "pause" || words[0] == "resume")
			{
				Console.WriteLine("[UnityPlayer] application " + words[0]);
				EngineHost.SendApplicationPause(words[0] == "pause");
				return;
			}
			if (words[0] == "tap")
			{
				EngineHost.MouseButton(0, true);
				EngineHost.MouseButton(0, false);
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
				// what a getter gives (`PageX.m_label.get_text`) is shown
				object result = Invoke(words[0].Substring(0, dot), words[0].Substring(dot + 1), words.Skip(1).ToArray());
				if (result != null) Console.WriteLine("[UnityPlayer]   = " + result);
			}
			catch (Exception e)
			{
				Console.WriteLine("[UnityPlayer] " + words[0] + " failed: " + (e is TargetInvocationException && e.InnerException != null ? e.InnerException : e));
			}
		}

		public static object Invoke(string typeName, string methodName, string[] args)
		{
			// Type.m_field...: a field of the component (an input on a page); Type#N: the Nth live component of that type
			// (a row of a list), counted from 0
			string[] path = typeName.Split('.');
			Component component = Target(path[0], true);
			object target = component;
			foreach (string field in path.Skip(1))
				target = target.GetType().GetField(field, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
			// the engine's messages, and any method on a Java plug-in's GameObject, deliver the phone's answers: none is a button
			GameObject owner = target is Component ? ((Component)target).gameObject : target as GameObject;
			if (new[] { "SendMessage", "SendMessageUpwards", "BroadcastMessage" }.Contains(methodName) || owner != null && owner.GetComponents<Component>().Any(c => JavaPlugin(c.GetType())))
				throw new ArgumentException(typeName + "." + methodName + " would answer for the phone: only the phone answers a Java plug-in");

			// the words past the method's other parameters make its last string parameter (a typed text)
			MethodInfo method = target.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance)
				.Where(m => m.Name == methodName)
				.FirstOrDefault(m => m.GetParameters().Length == args.Length
					|| m.GetParameters().Length > 0 && m.GetParameters().Length < args.Length && m.GetParameters().Last().ParameterType == typeof(string));
			if (method == null) throw new ArgumentException("no public " + typeName + "." + methodName + " taking " + args.Length + " argument(s)");
			ParameterInfo[] parameters = method.GetParameters();
			if (parameters.Length < args.Length)
				args = args.Take(parameters.Length - 1).Concat(new[] { string.Join(" ", args.Skip(parameters.Length - 1)) }).ToArray();

			object[] values = new object[args.Length];
			for (int i = 0; i < args.Length; i++)
				values[i] = Convert(args[i], parameters[i].ParameterType);
			Console.WriteLine("[UnityPlayer] " + component.name + ": " + typeName + "." + methodName + "(" + string.Join(", ", args) + ")");
			return method.Invoke(target, values);
		}

		/// <summary>The live component named Type or Type#N (added to the scene when add and the scene has none).</summary>
		static Component Target(string name, bool add)
		{
			int index = -1, hash = name.IndexOf('#');
			if (hash > 0)
			{
				index = int.Parse(name.Substring(hash + 1));
				name = name.Substring(0, hash);
			}
			Type type = FindType(name);
			if (type == null) throw new ArgumentException("no component type " + name);
			if (add && JavaPlugin(type)) throw new ArgumentException(type.Name + " is the Unity side of a Java plug-in: only the phone answers it");
			if (index >= 0)
			{
				UnityEngine.Object[] live = UnityEngine.Object.FindObjectsOfType(type);
				if (index >= live.Length) throw new ArgumentException("only " + live.Length + " live " + type.Name);
				return (Component)live[index];
			}
			// a hidden one (the lobby under a screen) before a new one: a second Lobby's Start would enter the lobby again and
			// reload every list the pages hold
			Component target = (UnityEngine.Object.FindObjectOfType(type) ?? Resources.FindObjectsOfTypeAll(type).FirstOrDefault()) as Component;
			if (target == null && add)
				target = new GameObject(type.Name).AddComponent(type);
			return target;
		}

		/// <summary>Whether the component type holds a Java class (the phone's plug-ins answer its object by UnitySendMessage).</summary>
		static bool JavaPlugin(Type type)
		{
			const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
			for (; type != null; type = type.BaseType)
				if (type.GetFields(All).Any(f => typeof(AndroidJavaObject).IsAssignableFrom(f.FieldType)))
					return true;
			return false;
		}

		/// <summary>`?Type[#N].member...`: prints that path of public fields and properties of the live component.</summary>
		static void Show(string path)
		{
			string[] parts = path.Split('.');
			object value = Target(parts[0], false);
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
