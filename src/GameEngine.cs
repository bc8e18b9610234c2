using System;
using UnityEngine.SceneManagement;

/// <summary>
/// The game's place in its scene order: stage_num is the scene's index in it, -1 for the title.
/// </summary>
public class GameEngine {

	public static int stage_num = -1;

	public static readonly string[] scenes = {
		"Opening", "Stage01", "Stage02", "Stage03", "Stage04", "Stage05", "Stage06", "Stage07", "Stage08", "Ending"
	};

	/// <summary>
	/// Sets stage_num from the scene's name (-1 for one not in the order, such as Title) and loads it.
	/// </summary>
	public static void SceneLoad(string scene){
		stage_num = Array.IndexOf(scenes, scene);
		SceneManager.LoadScene(scene);
	}
}
