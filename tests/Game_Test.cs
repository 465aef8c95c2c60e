using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The engine stand-in and PlayerPrefs are static: tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>Each test starts on a cleared engine.</summary>
public abstract class Game_Test
{
	protected Game_Test ()
	{
		Host.Clear ();
	}

	protected static string Loaded_Scene { get { return SceneManager.GetActiveScene ().name; } }

	protected static string Text_Of (GameObject obj, int child)
	{
		return obj.transform.GetChild (child).GetComponent<UnityEngine.UI.Text> ().text;
	}

	/// <summary>Scene GamePlay after the objective's OK, with its predator held back on patrol.</summary>
	protected static Level_Scene Playing (int level)
	{
		Level_Scene scene = new Level_Scene (level);
		scene.predator.movement = false;
		Host.Frames (1);
		scene.game.ObjectiveDialogueOk_Button_Click ();
		Host.Frames (1);
		return scene;
	}
}
