// The engine's part, in place of Unity: registers the scenes, loads scene 0, passes a user's
// clicks and typing to the loaded script, runs a frame after each line and prints the screen.
using System;
using System.Reflection;
using System.Text;
using UnityEngine;
using iGUI;

public static class Program {
	public static void Main(string[] args) {
		Screen.width = int.Parse(args[0]);
		Start();
		Console.Write(Show());
		string line;
		while ((line = Console.ReadLine()) != null) {
			Input(line);
			Console.Write(Show());
		}
	}

	/// <summary>
	/// Registers the scenes in build order and loads scene 0.
	/// </summary>
	public static void Start() {
		Application.scenes = new Func<MonoBehaviour>[] {
			Scene<iGUICode_menu>, Scene<iGUICode_500U>, Scene<iGUICode_300U>, Scene<iGUICode_bula>
		};
		Application.LoadLevel(0);
	}

	/// <summary>
	/// Makes the script with a new widget in each of its iGUI fields, shown as the scene shows
	/// them: the guides open on container3, the intro, with container4 to container10 hidden.
	/// </summary>
	static MonoBehaviour Scene<T>() where T : MonoBehaviour, new() {
		T script = new T();
		foreach (FieldInfo field in typeof(T).GetFields()) {
			if (field.FieldType.IsSubclassOf(typeof(iGUIElement))) {
				field.SetValue(script, Activator.CreateInstance(field.FieldType));
			}
		}
		for (int i = 4; i <= 10; i++) {
			Widget(script, "container" + i)?.setEnabled(false);
		}
		return script;
	}

	static iGUIElement Widget(MonoBehaviour script, string name) {
		FieldInfo field = script.GetType().GetField(name);
		return field == null ? null : field.GetValue(script) as iGUIElement;
	}

	/// <summary>
	/// One line of input, "click NAME" or "type NAME TEXT", then one frame.
	/// </summary>
	public static void Input(string line) {
		string[] words = line.Split(' ', 3);
		MonoBehaviour script = Application.loadedScene;
		iGUIElement widget = words.Length > 1 ? Widget(script, words[1]) : null;
		bool done = false;
		if (words[0] == "click" && widget != null) {
			done = script.SendMessage(words[1] + "_Click", widget);
		}
		else if (words[0] == "type" && widget is iGUITextfield) {
			script.SendMessage(words[1] + "_Focus", widget);
			((iGUITextfield)widget).value = words.Length > 2 ? words[2] : "";
			done = true;
		}
		if (!done) {
			Console.WriteLine("commands: click NAME, type NAME TEXT (NAME a widget of " + script.GetType().Name + ")");
		}
		Application.loadedScene.SendMessage("Update");
	}

	/// <summary>
	/// The screen, one widget a line: the loaded script, each shown container, each shown image
	/// with its asset's path, and the text of shown labels, fields and buttons that is not empty.
	/// </summary>
	public static string Show() {
		MonoBehaviour script = Application.loadedScene;
		StringBuilder screen = new StringBuilder(script.GetType().Name + "\n");
		foreach (FieldInfo field in script.GetType().GetFields()) {
			iGUIElement widget = field.GetValue(script) as iGUIElement;
			if (widget == null || !widget.enabled) {
				continue;
			}
			string text = widget is iGUIImage ? ((iGUIImage)widget).image?.path
				: widget is iGUIPasswordField ? new string('*', ((iGUITextfield)widget).value.Length)
				: widget is iGUITextfield ? ((iGUITextfield)widget).value : widget.label.text;
			if (widget is iGUIContainer || !string.IsNullOrEmpty(text)) {
				screen.Append("  " + field.Name + " " + text?.Trim().Replace("\n", "\n    ") + "\n");
			}
		}
		return screen.Append("\n").ToString();
	}
}
