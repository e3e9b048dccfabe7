// Stand-in for the Unity engine, which can't be had here: only the members that the scripts in
// src/ call, plus what the start needs to register and load their scenes.
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine {
	public class HideInInspector : System.Attribute {
	}

	public class MonoBehaviour {
		public static void print(object message) {
			System.Console.WriteLine(message);
		}
		/// <summary>
		/// Calls this script's method of that name, public or not, with value where it takes one.
		/// Returns false where the script has no such method.
		/// </summary>
		public bool SendMessage(string methodName, object value = null) {
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null) {
				return false;
			}
			method.Invoke(this, method.GetParameters().Length == 0 ? null : new object[] { value });
			return true;
		}
	}

	/// <summary>
	/// What Resources.Load gives back; path is the one it was loaded from.
	/// </summary>
	public class Object {
		public string path;
	}
	public class Texture2D : Object {
	}
	public class Font : Object {
	}
	public class TextAsset : Object {
		public string text;
	}

	public struct Rect {
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}
	public class RectOffset {
		public int left;
	}
	public class GUIStyleState {
		public Texture2D background;
	}
	public class GUIStyle {
		public RectOffset padding = new RectOffset();
		public Font font;
		public GUIStyleState normal = new GUIStyleState();
		public GUIStyleState active = new GUIStyleState();
		public GUIStyleState hover = new GUIStyleState();
	}
	public class GUIContent {
		public string text = "";
	}

	public static class Screen {
		public static int width;
	}

	/// <summary>
	/// Kept in memory for the run; a key never set reads 0.
	/// </summary>
	public static class PlayerPrefs {
		static Dictionary<string, int> ints = new Dictionary<string, int>();
		public static int GetInt(string key) {
			int value;
			return ints.TryGetValue(key, out value) ? value : 0;
		}
		public static void SetInt(string key, int value) {
			ints[key] = value;
		}
	}

	/// <summary>
	/// Loads from the Resources folder beside the program: the file at path, case included, with
	/// any extension, which gives the asset's type. null where there is none.
	/// </summary>
	public static class Resources {
		public static Object Load(string path) {
			string root = Path.Combine(System.AppContext.BaseDirectory, "Resources");
			foreach (string file in Directory.GetFiles(root, "*", SearchOption.AllDirectories)) {
				string extension = Path.GetExtension(file);
				if (Path.GetRelativePath(root, file).Replace(Path.DirectorySeparatorChar, '/') != path + extension) {
					continue;
				}
				switch (extension) {
				case ".png":
					return new Texture2D { path = path };
				case ".ttf":
					return new Font { path = path };
				case ".txt":
					return new TextAsset { path = path, text = File.ReadAllText(file) };
				}
			}
			return null;
		}
		public static void UnloadUnusedAssets() {
		}
	}

	public static class Application {
		/// <summary>
		/// The scenes in build order, registered by the start: each makes its script with its widgets.
		/// </summary>
		public static System.Func<MonoBehaviour>[] scenes;
		public static MonoBehaviour loadedScene;
		public static void LoadLevel(int index) {
			loadedScene = scenes[index]();
			loadedScene.SendMessage("Awake");
			loadedScene.SendMessage("Start");
		}
	}
}
