// Stand-in for the Unity engine: the engine's own part, which the host calls. It keeps the
// objects of the screen, runs frames over their behaviours and keeps what the GUI drew.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float FrameTime = 1f / 60f;

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<(string what, Rect rect)> drawn = new List<(string, Rect)>();
		internal static bool quit;

		public static IReadOnlyList<GameObject> Objects => objects;
		public static IReadOnlyList<(string what, Rect rect)> Drawn => drawn;
		public static IEnumerable<KeyValuePair<string, object>> Prefs => PlayerPrefs.values;
		public static bool HasQuit => quit;

		// Loading a level: every object made so far is gone.
		public static void ClearScreen()
		{
			foreach (GameObject gameObject in objects)
			{
				gameObject.destroyed = true;
				gameObject.components.ForEach(c => c.destroyed = true);
			}
			objects.Clear();
			drawn.Clear();
			quit = false;
		}

		// One frame with this input: Awake, then Start, on the behaviours new to it, then Update and OnGUI.
		public static void RunFrame(Vector3 mousePosition, bool buttonDown, bool buttonUp, KeyCode keyDown)
		{
			Input.mousePosition = mousePosition;
			Input.buttonDown = buttonDown;
			Input.buttonUp = buttonUp;
			Input.keyDown = keyDown;
			List<MonoBehaviour> behaviours = objects.SelectMany(g => g.components).OfType<MonoBehaviour>().ToList();
			foreach (MonoBehaviour b in behaviours.Where(b => !b.awoken))
			{
				b.awoken = true;
				Call(b, "Awake");
			}
			foreach (MonoBehaviour b in behaviours.Where(b => b.enabled && !b.started))
			{
				b.started = true;
				Call(b, "Start");
			}
			foreach (MonoBehaviour b in behaviours.Where(b => b.enabled && b.started))
				Call(b, "Update");
			drawn.Clear();
			foreach (MonoBehaviour b in behaviours.Where(b => b.enabled && b.started))
			{
				GUI.Reset();
				Call(b, "OnGUI");
			}
		}

		// Finds the method by name on the type or its base types, private ones too. As in the
		// engine, an exception is logged and the frame goes on.
		internal static void Call(Component component, string methodName)
		{
			for (Type type = component.GetType(); type != null; type = type.BaseType)
			{
				MethodInfo method = type.GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				if (method == null)
					continue;
				try
				{
					method.Invoke(component, BindingFlags.DoNotWrapExceptions, null, null, null);
				}
				catch (Exception e)
				{
					Console.WriteLine(e.GetType().Name + " in " + component.GetType().Name + "." + methodName + ": " + e.Message);
				}
				return;
			}
		}
	}
}
