using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Xunit;

// Game state is static, so tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each test starts from a new world: the engine stand-in reset, the game's static fields back to
/// their first values, and the scenes and prefabs the start registers.
/// </summary>
public abstract class GameTest : IDisposable {

	static readonly List<KeyValuePair<FieldInfo, object>> firstValues = new List<KeyValuePair<FieldInfo, object>> ();

	static GameTest () {
		foreach (Type type in typeof (GameConstants).Assembly.GetTypes ())
			if (!type.IsGenericTypeDefinition)
				foreach (FieldInfo field in type.GetFields (BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
					if (!field.IsLiteral && !field.IsInitOnly)
						firstValues.Add (new KeyValuePair<FieldInfo, object> (field, Copy (field.GetValue (null))));
	}

	static object Copy (object value) {
		return value is ICollection && !(value is Array) ? Activator.CreateInstance (value.GetType (), value) : value;
	}

	protected GameTest () {
		Host.Reset ();
		foreach (KeyValuePair<FieldInfo, object> first in firstValues)
			first.Key.SetValue (null, Copy (first.Value));
		LevelSelectionManager.instance = new LevelSelectionManager ();
		Scenes.Register ();
		UnityEngine.Random.InitState (1);
	}

	public void Dispose () {
		Assert.Empty (Host.Errors);
	}

	/// <summary>Instantiates the prefab registered for the path, as a menu button would, and lets it start.</summary>
	protected static GameObject Open (string path) {
		GameObject menu = (GameObject)UnityEngine.Object.Instantiate (Resources.Load (path));
		Host.Frame ();
		return menu;
	}
}
