// Test helper: a fresh run of the game in this process, as a new start of the program would be.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Play
{
	static StringWriter log;

	/// <summary>The game's log (Debug.Log) since the last start.</summary>
	public static string Log { get { return log.ToString(); } }

	/// <summary>Static fields as a new process has them, the log captured, Random seeded, then the start.</summary>
	public static void Start(string scene = "Loading", string prefs = null, int seed = 1)
	{
		// Statics of these assemblies are reset and their static constructors run again, so each
		// test starts as a new process would.
		foreach (var assembly in new[] { typeof(BD).Assembly, typeof(Mio_admob).Assembly, typeof(Soomla.Store.StoreInventory).Assembly })
			foreach (var type in assembly.GetTypes().Where(t => !t.ContainsGenericParameters))
			{
				// DeclaredOnly visits each field once, on its declaring type. Constants cannot be
				// set; readonly fields are assigned again by the rerun initializer.
				foreach (var f in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (!f.IsLiteral && !f.IsInitOnly) f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
				// Runs after every field of the type is zeroed, so field initializers apply again.
				if (type.TypeInitializer != null) Rerun(type.TypeInitializer);
			}
		// Tests compare formatted numbers such as "1.50 k", which need '.' as the decimal
		// separator.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		log = new StringWriter();
		// Log holds what is written to standard error from here on.
		Console.SetError(log);
		UnityEngine.Random.seed = seed;
		Game.Start(scene, prefs);
	}

	/// <summary>Runs a static constructor again (reflection's Invoke would not).</summary>
	static void Rerun(ConstructorInfo cctor)
	{
		// Tying the method to the constructor's module with visibility checks skipped lets it call
		// the private static constructor.
		var method = new DynamicMethod("rerun", null, Type.EmptyTypes, cctor.Module, true);
		var il = method.GetILGenerator();
		il.Emit(OpCodes.Call, cctor);
		il.Emit(OpCodes.Ret);
		((Action)method.CreateDelegate(typeof(Action)))();
	}

	/// <summary>A fresh start through the language chooser into "Escena".</summary>
	public static void English(string prefs = null, int seed = 1)
	{
		Start("Loading", prefs, seed);
		Do("tap BANDERA_EN", "wait 1.2");
	}

	/// <summary>A save made by a first start, changed by the test, then a new start on it; the menu's advice is already seen.</summary>
	public static void Resume(params (string key, object value)[] values)
	{
		var prefs = TempPrefs();
		English(prefs);
		PlayerPrefs.SetInt("CONSEJO", 1);
		foreach (var (key, value) in values)
			if (value is float f) PlayerPrefs.SetFloat(key, f); else PlayerPrefs.SetInt(key, (int)value);
		// The first run quits and the engine closes before the second start on the same prefs
		// file.
		Do("quit");
		Engine.Close();
		Start("Loading", prefs);
		File.Delete(prefs);
		Do("wait 0.5");
	}

	public static string Do(params string[] commands)
	{
		return string.Concat(commands.Select(Game.Command));
	}

	public static void NoException()
	{
		Assert.DoesNotContain("Exception", Log);
	}

	public static string Show(string name) { return Game.Command("show " + name); }

	public static string TempPrefs()
	{
		// Each call gets a new file name, so runs never share a save.
		return Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid().ToString("N") + ".txt");
	}
}
