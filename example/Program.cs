// The host: plays Unity's part for the game's scripts. It builds a scene as a blank placeholder
// scene, runs the player loop, prints each text that appears in the text window and each scene
// that loads, and carries out one command a line from standard input.
using System;
using System.Collections;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;

static class Program {

	/// <summary>
	/// Each scene's puzzle as its scene file wires it: script, field, puzzle type, right-answer
	/// method, wrong-answer method.
	/// </summary>
	static readonly string[][] puzzles = {
		new[] { "Manager02", "st02_input", "Gimmic_DragObject", "InputOk", "InputNg" },
		new[] { "Manager05", "st05_input", "Gimmic_Tenkey", "St05InputOk", "St05InputNg" },
		new[] { "Manager06", "st06_input", "Gimmic_Tenkey", "St06InputOk", "St06InputNg" },
		new[] { "Manager07", "st07_input", "Gimmic_Tenkey", "St07InputOk", "St07InputNg" },
		new[] { "Manager08", "st08_input", "Gimmic_DragObject01", "InputOk", "InputNg" },
	};

	static GameManager game;
	static Quest_Keyboard puzzle;
	static string shown;
	static bool hint_open;

	static int Main(string[] args){
		GameEngine.SceneLoad(args.Length > 0 ? args[0] : "Opening");
		BuildLoaded();
		while(game != null){
			string line = Console.ReadLine();
			if(line == null){
				break;
			}
			string[] words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
			if(words.Length == 0){
				continue;
			}
			string error = Command(words[0], words.Length > 1 ? words[1].Trim() : string.Empty);
			if(error != null){
				Console.WriteLine("! " + error);
			}
			RunOn(30f, true);
		}
		return 0;
	}

	/// <summary>
	/// Builds the scene the game loaded (Opening -> Opening, StageNN -> ManagerNN, Ending ->
	/// Ending); with no script here for it, game is left null and the run ends.
	/// </summary>
	static void BuildLoaded(){
		string scene = SceneManager.loaded;
		SceneManager.loaded = null;
		Console.WriteLine("== scene " + scene);
		string script = scene.StartsWith("Stage") ? "Manager" + scene.Substring(5) : scene;
		Type type = typeof(GameManager).Assembly.GetType(script);
		if(type == null || !typeof(GameManager).IsAssignableFrom(type)){
			Console.WriteLine("== no script here for " + scene + "; the run ends");
			game = null;
			return;
		}
		game = (GameManager)Engine.BuildScene(type);
		game.ui.hint.obj.SetActive(false);	// the hint screen starts closed, as the scene has it
		shown = null;
		hint_open = false;
		WirePuzzle();
		RunOn(30f, true);
	}

	/// <summary>
	/// Game time runs on for the limit, or until another scene loads, or (idle_stops) until
	/// nothing waits.
	/// </summary>
	static void RunOn(float limit, bool idle_stops){
		float end = Time.time + limit;
		do {
			Engine.Step();
			Watch();
		} while((Engine.Waiting || !idle_stops) && Time.time < end - 0.0001f && SceneManager.loaded == null);
		if(SceneManager.loaded != null){
			BuildLoaded();
		}
	}

	/// <summary>
	/// The puzzle is the field's value, or for a GameObject field its component of the puzzle
	/// type; its clear calls the right-answer method and its ng the wrong one.
	/// </summary>
	static void WirePuzzle(){
		puzzle = null;
		string[] row = Array.Find(puzzles, r => r[0] == game.GetType().Name);
		if(row == null){
			return;
		}
		object value = game.GetType().GetField(row[1]).GetValue(game);
		Type puzzle_type = typeof(GameManager).Assembly.GetType(row[2]);
		puzzle = (Quest_Keyboard)(value is GameObject ? ((GameObject)value).GetComponent(puzzle_type) : value);
		foreach(int i in new[] { 3, 4 }){
			MethodInfo method = game.GetType().GetMethod(row[i], Type.EmptyTypes);
			var scene_event = (UnityEngine.Events.UnityEvent)typeof(Quest_Keyboard)
				.GetField(i == 3 ? "clear" : "ng", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(puzzle);
			scene_event.AddListener(() => method.Invoke(game, null));
		}
	}

	static void Watch(){
		string text = game != null && game.ui.tool.bottom.text_frame.activeSelf ? game.ui.text.label.text : null;
		if(text != null && text != shown){
			Console.WriteLine("> " + text.Replace("\n", "\n  "));
		}
		shown = text;
		bool hint = game != null && game.ui.hint.obj.activeSelf;
		if(hint && !hint_open){
			Console.WriteLine("hint: " + game.ui.hint.hint_label.text.Replace("\n", "\n  "));
		}
		hint_open = hint;
	}

	/// <summary>Carries out one command; the reason it can't, or null.</summary>
	static string Command(string word, string rest){
		int num;
		switch(word){
		case "tap":
			GameObject obj = Engine.Find(rest) ?? Engine.Blank(rest);
			if(!obj.activeSelf){
				return rest + " is hidden";
			}
			Engine.Press(obj);
			Engine.Step();
			Engine.Release();
			return null;
		case "item":
			if(!int.TryParse(rest, out num)){
				return "item takes a number";
			}
			game.ItemSelect(num);
			return null;
		case "next":
			if(!Shows(game.ui.tool.action.btn_tap)){
				return "the tap button is not shown";
			}
			game.TapBtnAction();
			return null;
		case "back":
			if(!Shows(game.ui.tool.action.btn_back)){
				return "the back button is not shown";
			}
			game.BackBtnAction();
			return null;
		case "call":
			return Call(rest);
		case "set":
			string[] pair = rest.Split(' ', 2);
			FieldInfo field = game.GetType().GetField(pair[0]);
			if(field == null || field.FieldType != typeof(string)){
				return "no string field " + pair[0];
			}
			field.SetValue(game, pair.Length > 1 ? pair[1] : string.Empty);
			return null;
		case "wait":
			float seconds;
			if(!float.TryParse(rest, out seconds)){
				return "wait takes a number of seconds";
			}
			RunOn(seconds, false);
			return null;
		case "answer":
			if(puzzle == null){
				return "this scene has no puzzle";
			}
			puzzle.answer_text = new[] { rest };
			return null;
		case "hide":
			GameObject hidden = Engine.Find(rest);
			if(hidden == null){
				return "no object " + rest;
			}
			hidden.SetActive(false);
			return null;
		default:
			return "unknown command " + word + " (tap, item, next, back, call, set, wait, answer, hide)";
		}
	}

	static bool Shows(GameObject button){
		return game.ui.tool.action.obj.activeSelf && button.activeSelf;
	}

	static string Call(string rest){
		string[] words = rest.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		int num = 0;
		bool with_num = words.Length > 1 && int.TryParse(words[1], out num);
		MethodInfo method = words.Length == 0 ? null : game.GetType().GetMethod(words[0], with_num ? new[] { typeof(int) } : Type.EmptyTypes);
		if(method == null){
			return "no public method " + rest;
		}
		var routine = method.Invoke(game, with_num ? new object[] { num } : null) as IEnumerator;
		if(routine != null){
			game.StartCoroutine(routine);
		}
		return null;
	}
}
