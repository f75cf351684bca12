// The start: plays Unity's part. It registers and builds the build's scenes, loads scene 0, then
// reads commands from standard input, one a line, until quit or the input ends:
//   send TARGET METHOD [ARG...]   a tap or message to an active object's behaviours, or to a class
//   get TARGET MEMBER / set TARGET MEMBER VALUE   a field or property of an object or a class
//   key Escape   wait SECONDS   look   quit
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Program
{
	const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance
		| BindingFlags.Static | BindingFlags.FlattenHierarchy;

	public static void Main()
	{
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Scenes.Register();
		Engine.Load(0);
		string line;
		while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
		{
			try
			{
				Do(line);
			}
			catch (Exception e)
			{
				Console.WriteLine("Cannot do that: " + (e is TargetInvocationException ? e.InnerException : e).Message);
			}
		}
	}

	// Carries out one command line; a scene it loads has run its first frame when it returns.
	public static void Do(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		try
		{
			if (words.Length > 0) Command(words);
		}
		finally
		{
			Engine.Settle();
		}
	}

	static void Command(string[] words)
	{
		switch (words[0])
		{
			case "send": Send(words); break;
			case "get": Member(words, false); break;
			case "set": Member(words, true); break;
			case "key": Engine.PressKey(Enum.Parse<KeyCode>(words[1])); break;
			case "wait": Engine.Run(float.Parse(words[1]), true); break;
			case "look": Look(); break;
			default: throw new ArgumentException("unknown command " + words[0]);
		}
	}

	// A target is an object named by the words after the command (the shortest name that fits),
	// or else a class; returns the object and its components, and the count of words its name took.
	static object[] Target(string[] words, bool activeOnly, out Type type, out int used)
	{
		for (used = 1; used < words.Length; used++)
		{
			string name = string.Join(" ", words, 1, used);
			GameObject found = activeOnly ? GameObject.Find(name) : Named(name);
			if (found != null)
			{
				type = null;
				return new object[] { found }.Concat(found.GetComponents<Component>()).ToArray();
			}
			type = new[] { typeof(GameManager).Assembly, typeof(Engine).Assembly }.SelectMany(a => a.GetTypes())
				.FirstOrDefault(t => t.Name == name);
			if (type != null) return new object[] { null };
		}
		throw new ArgumentException("no " + (activeOnly ? "active " : "") + "object or class " + words[1]);
	}

	static void Send(string[] words)
	{
		Type type;
		int used;
		object[] targets = Target(words, true, out type, out used);
		string[] args = words.Skip(used + 2).ToArray();
		foreach (object target in targets)
		{
			MethodInfo method = (type ?? target.GetType()).GetMethods(All)
				.FirstOrDefault(m => m.Name == words[used + 1] && m.GetParameters().Sum(p => Words(p.ParameterType)) == args.Length);
			if (method == null) continue;
			int next = 0;
			object[] values = method.GetParameters().Select(p => Parse(args, ref next, p.ParameterType)).ToArray();
			object result = method.Invoke(method.IsStatic ? null : target, values);
			if (method.ReturnType != typeof(void)) Console.WriteLine(result);
			return;
		}
		throw new ArgumentException("no method " + words[used + 1] + " taking " + args.Length + " words");
	}

	static void Member(string[] words, bool write)
	{
		Type type;
		int used;
		object[] targets = Target(words, false, out type, out used);
		foreach (object target in targets)
		{
			MemberInfo member = (type ?? target.GetType()).GetMember(words[used + 1], All).FirstOrDefault();
			FieldInfo field = member as FieldInfo;
			PropertyInfo property = member as PropertyInfo;
			if (field == null && property == null) continue;
			object owner = (field != null ? field.IsStatic : property.GetMethod.IsStatic) ? null : target;
			if (write)
			{
				int next = used + 2;
				object value = Parse(words, ref next, field != null ? field.FieldType : property.PropertyType);
				if (field != null) field.SetValue(owner, value);
				else property.SetValue(owner, value);
			}
			else Console.WriteLine(field != null ? field.GetValue(owner) : property.GetValue(owner));
			return;
		}
		throw new ArgumentException("no field or property " + words[used + 1]);
	}

	static GameObject Named(string name)
	{
		return Engine.Objects.FirstOrDefault(o => o.name == name);
	}

	static int Words(Type type)
	{
		return type == typeof(MovingJoystick) ? 2 : 1;
	}

	// A word as the type that takes it: a number, true/false, text, an enum value, the name of an
	// object whose component of that type is passed, or a joystick's two axis numbers.
	static object Parse(string[] words, ref int next, Type type)
	{
		if (type == typeof(MovingJoystick))
		{
			next += 2;
			return new MovingJoystick { joystickAxis = new Vector2(float.Parse(words[next - 2]), float.Parse(words[next - 1])) };
		}
		string word = words[next++];
		if (typeof(Component).IsAssignableFrom(type))
		{
			GameObject found = Named(word);
			if (found == null) throw new ArgumentException("no object " + word);
			return found.GetComponents<Component>().First(type.IsInstanceOfType);
		}
		return type.IsEnum ? Enum.Parse(type, word) : Convert.ChangeType(word, type, CultureInfo.InvariantCulture);
	}

	static void Look()
	{
		Console.WriteLine("scene " + Engine.Scene + "  time " + Time.timeSinceLevelLoad.ToString("0.00")
			+ "  timeScale " + Time.timeScale);
		foreach (GameObject root in Engine.Objects.Where(o => o.transform.parent == null)) Show(root.transform, 0);
		foreach (string label in Engine.Labels) Console.WriteLine("GUI label: " + label);
	}

	static void Show(Transform node, int depth)
	{
		if (!node.gameObject.activeInHierarchy) return;
		UILabel label = node.GetComponent<UILabel>();
		UIProgressBar bar = node.GetComponent<UIProgressBar>();
		Console.WriteLine(new string(' ', depth * 2) + node.gameObject.name + (label != null ? " \"" + label.text.Replace("\n", "\\n") + "\"" : "")
			+ (bar != null ? " " + bar.value : ""));
		for (int i = 0; i < node.childCount; i++) Show(node.GetChild(i), depth + 1);
	}
}
