using UnityEngine;
using Xunit;

public class Level_Tests : Game_Test
{
	[Fact]
	public void Hunting_all_targets_completes_the_level ()
	{
		Level_Scene scene = Playing (1);
		AudioSource sound = scene.levels.GetComponent<AudioSource> ();
		Health_Bar_Decreas deer = scene.targets [0];
		PlayerWeapons.Health_Decrease_Value = 0.25f;

		deer.HealthStatus ();
		Assert.Equal (0.75f, deer.slider_bar.value);
		Assert.True (deer.GetComponent<Animator> ().GetBool ("getHit"));
		Assert.Same (scene.levels.GetHit_Sounds [0], sound.clip);
		for (int i = 0; i < 3; i++) {
			deer.HealthStatus ();
		}
		Assert.True (deer.GetComponent<Animator> ().GetBool ("death"));
		Assert.False (deer.GetComponentInChildren<Canvas> ().enabled);
		Assert.Same (scene.levels.Death_Sounds [0], sound.clip);
		Host.Seconds (8);
		Assert.Equal ("", PlayerPrefs.GetString ("LevelEnd"));
		Assert.False (deer);

		for (int i = 0; i < 4; i++) {
			scene.targets [1].HealthStatus ();
		}
		Host.Seconds (6);
		Assert.NotEqual ("LevelComplet", Loaded_Scene);
		Host.Seconds (1.1f);
		Assert.Equal ("Mission Completed!!!", Text_Of (scene.game.FailDialogue, 2));
		Assert.Equal ("complete", PlayerPrefs.GetString ("LevelEnd"));
		Assert.Equal ("LevelComplet", Loaded_Scene);
	}
}
