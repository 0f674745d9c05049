// Stand-in for the Unity engine's own frame loop (Unity cannot run here): the host calls
// Engine.Frame once for each frame and Engine.Reset for a clean scene.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		private class Routine
		{
			public MonoBehaviour owner;

			public IEnumerator body;

			public float wakeTime;
		}

		internal static List<Object> doomed = new List<Object>();

		private static List<Routine> routines = new List<Routine>();

		private static HashSet<Component> awoken = new HashSet<Component>();

		private static HashSet<Component> started = new HashSet<Component>();

		public static void Reset()
		{
			GameObject.scene.Clear();
			doomed.Clear();
			routines.Clear();
			awoken.Clear();
			started.Clear();
			Time.time = 0f;
			Time.timeScale = 1f;
			Input.heldKeys.Clear();
			PlayerPrefs.values.Clear();
			Application.platform = RuntimePlatform.LinuxPlayer;
			Application.loadedLevelName = null;
			Application.loadedLevel = -1;
			AudioListener.volume = 1f;
			AudioListener.pause = false;
			Screen.lockCursor = false;
		}

		/// <summary>
		/// Runs one frame of the given length: Awake once, Start once before the first Update,
		/// Update, then the coroutines whose wait is over, then the objects destroyed this frame.
		/// </summary>
		public static void Frame(float seconds)
		{
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			// Only activeSelf is checked, so an inactive parent never stops a child, unlike
			// Unity's activeInHierarchy; and no LateUpdate, FixedUpdate or OnEnable is ever
			// called.
			foreach (MonoBehaviour behaviour in Behaviours())
			{
				if (behaviour.gameObject.activeSelf && awoken.Add(behaviour))
				{
					Call(behaviour, "Awake", null);
				}
			}
			foreach (MonoBehaviour behaviour in Behaviours())
			{
				if (behaviour.gameObject.activeSelf && behaviour.enabled && started.Add(behaviour))
				{
					Call(behaviour, "Start", null);
				}
			}
			foreach (MonoBehaviour behaviour in Behaviours())
			{
				if (behaviour.gameObject.activeSelf && behaviour.enabled && started.Contains(behaviour))
				{
					Call(behaviour, "Update", null);
				}
			}
			foreach (Routine routine in routines.ToArray())
			{
				if (!routine.owner || Time.time >= routine.wakeTime)
				{
					routines.Remove(routine);
					Resume(routine.owner, routine.body);
				}
			}
			foreach (Object obj in doomed)
			{
				obj.destroyed = true;
				GameObject gameObject = obj as GameObject;
				if (gameObject != null)
				{
					GameObject.scene.Remove(gameObject);
					gameObject.components.ForEach(c => c.destroyed = true);
				}
				else
				{
					((Component)obj).gameObject.components.Remove((Component)obj);
				}
			}
			doomed.Clear();
		}

		private static List<MonoBehaviour> Behaviours()
		{
			List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
			foreach (GameObject gameObject in GameObject.scene.ToArray())
			{
				foreach (Component component in gameObject.components)
				{
					if (component is MonoBehaviour)
					{
						behaviours.Add((MonoBehaviour)component);
					}
				}
			}
			return behaviours;
		}

		internal static void Resume(MonoBehaviour owner, IEnumerator body)
		{
			if (owner && body.MoveNext())
			{
				WaitForSeconds wait = body.Current as WaitForSeconds;
				routines.Add(new Routine { owner = owner, body = body, wakeTime = Time.time + (wait != null ? wait.seconds : 0f) });
			}
		}

		internal static void Call(Component component, string methodName, object value)
		{
			MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null)
			{
				try
				{
					method.Invoke(component, method.GetParameters().Length == 0 ? null : new object[] { value });
				}
				catch (TargetInvocationException e)
				{
					// A script's exception leaves Frame and skips the rest of it, unlike Unity,
					// which logs the exception and goes on with the other scripts.
					System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				}
			}
		}
	}
}
