// Stand-in for the Unity engine (not the engine itself): the host's side, which loads the scenes
// and runs the frames. It is not part of Unity's API; the example and the tests drive it.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Engine
	{
		internal static List<GameObject> scene = new List<GameObject>();
		internal static string levelToLoad;
		/// <summary>Builds the named scene's objects, as its scene file would.</summary>
		public static Action<string> sceneBuilder;
		/// <summary>Set by Application.Quit.</summary>
		public static bool quit;

		/// <summary>An empty engine: no objects, no saved values, no Android calls, a 480 x 800 screen.</summary>
		public static void Reset()
		{
			scene.ForEach(gameObject => gameObject.destroyed = true);
			scene.Clear();
			PlayerPrefs.DeleteAll();
			Screen.width = 480;
			Screen.height = 800;
			Application.platform = RuntimePlatform.LinuxPlayer;
			Application.targetFrameRate = -1;
			Application.loadedLevelName = null;
			levelToLoad = null;
			quit = false;
			AndroidActivity.current = new AndroidActivity();
			GUI.drawn.Clear();
			Gizmos.drawn.Clear();
		}

		/// <summary>A GameObject that is not in the scene, such as a prefab.</summary>
		public static GameObject asset(string name)
		{
			return new GameObject(name, false);
		}

		/// <summary>The live objects of the scene, in the order they were made.</summary>
		public static List<GameObject> objects()
		{
			return scene.FindAll(gameObject => !gameObject.destroyed);
		}

		public static GameObject find(string name)
		{
			return objects().Find(gameObject => gameObject.name == name);
		}

		/// <summary>Destroys every object not kept by DontDestroyOnLoad, then builds the named scene.</summary>
		public static void LoadScene(string name)
		{
			scene.ForEach(gameObject => gameObject.destroyed |= !gameObject.kept);
			scene.RemoveAll(gameObject => gameObject.destroyed);
			Application.loadedLevelName = name;
			sceneBuilder(name);
		}

		/// <summary>
		/// One frame of 1 / Application.targetFrameRate seconds (30 frames a second when unset), with
		/// an optional click at a GUI point: Start where not yet sent, then Update, OnGUI twice (an
		/// event pass, which takes the click, then a repaint pass, whose drawing is kept) and
		/// OnDrawGizmos on each active object. Destroyed objects and a requested level are dealt
		/// with at the end.
		/// </summary>
		public static void Frame(Vector2? click)
		{
			Time.deltaTime = 1f / (Application.targetFrameRate > 0 ? Application.targetFrameRate : 30);
			GUI.click = click;
			Gizmos.drawn.Clear();
			foreach (string message in new string[] { "Start", "Update", "OnGUI", "OnGUI", "OnDrawGizmos" }) {
				if (message == "OnGUI") {
					GUI.drawn.Clear();
				}
				foreach (GameObject gameObject in scene.ToArray()) {
					foreach (Component component in gameObject.components.ToArray()) {
						if (gameObject.destroyed || !gameObject.activeSelf || component.started != (message != "Start")) {
							continue;
						}
						component.started = true;
						component.send(message, null);
					}
				}
				if (message == "OnGUI") {
					GUI.click = null;
				}
			}
			scene.RemoveAll(gameObject => gameObject.destroyed);
			if (levelToLoad != null) {
				string name = levelToLoad;
				levelToLoad = null;
				LoadScene(name);
			}
		}
	}
}
