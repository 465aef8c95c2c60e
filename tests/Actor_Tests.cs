/*
 * Checks single components in isolation. Each test builds bare objects through Obj, attaches the
 * component under test and sets its public fields, then advances time with Host.Frames or
 * Host.Seconds and asserts the state the component leaves behind. Triggers and collisions are
 * delivered with SendMessage instead of physics, so the test picks exactly which collider or
 * collision arrives. Tests that need the level's player, health bar or dialogues start from
 * Playing. The others need no scene, and some set the Level key in PlayerPrefs before the first
 * frame runs.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class Actor_Tests : Game_Test
{
	/// <summary>
	/// Forwards to Level_Scene.Obj with its default active state. z sets the object's position on
	/// the z axis, which the navigation test later reads back through agent destinations.
	/// </summary>
	static GameObject Obj (string name, GameObject parent = null, float z = 0)
	{
		return Level_Scene.Obj (name, parent, z);
	}

	[Fact]
	public void A_shark_in_the_cage_hurts_the_player ()
	{
		Level_Scene scene = Playing (1);
		Cage_Player_Health cage = Obj ("Cage").AddComponent<Cage_Player_Health> ();
		cage.gameObject.AddComponent<AudioSource> ();
		// With a decrement of 20, the Flesh-tagged shark's entry is expected to take the health
		// slider from 100 to 80.
		cage.Player_Health_Dec_Val = 20;
		GameObject fish = Obj ("Fish");
		GameObject shark = Obj ("Shark");
		// Only the tag tells the two objects apart, so the untagged fish entering the cage must
		// leave hitPoints at 100.
		shark.tag = "Flesh";
		Host.Frames (1);
		cage.gameObject.SendMessage ("OnTriggerEnter", fish.AddComponent<Collider> ());
		Assert.Equal (100, scene.fps.hitPoints);
		cage.gameObject.SendMessage ("OnTriggerEnter", shark.AddComponent<Collider> ());
		Assert.Equal (80, scene.health.Hslider.value);
		Assert.True (cage.GetComponent<AudioSource> ().isPlaying);
	}

	/// <summary>
	/// Each case pairs a level with the speed the shark in group two is expected to take: 7 on
	/// level 11 and 9 on level 20.
	/// </summary>
	[Theory]
	[InlineData (11, 7)]
	[InlineData (20, 9)]
	public void Sharks_of_group_two_swim_on_their_levels (int level, float speed)
	{
		PlayerPrefs.SetInt ("Level", level);
		SharksManager sharks = Obj ("Sharks").AddComponent<SharksManager> ();
		sharks.group2 = Obj ("Group2");
		hoMove shark = Obj ("Shark", sharks.group2).AddComponent<hoMove> ();
		// Group2 starts inactive, so seeing it active after one frame shows that the manager
		// itself switches it on.
		sharks.group2.SetActive (false);
		Host.Frames (1);
		Assert.True (sharks.group2.activeSelf);
		Assert.Equal (speed, shark.speed);
	}

	[Fact]
	public void A_checkpoint_starts_its_walkers_and_the_way_end_fails ()
	{
		Level_Scene scene = Playing (1);
		CheckPointManager point = Obj ("CheckPoint").AddComponent<CheckPointManager> ();
		point.is_Start_Move_Childs = true;
		// With a one-second delay, the walker is still disabled 0.9 s after the trigger and is
		// walking by 1.1 s, with the walk flag set on its Animator.
		point.Run_Delay_Time = 1;
		GameObject walker = Obj ("Walker", point.gameObject);
		walker.AddComponent<Animator> ();
		walker.AddComponent<NavMeshAgent> ();
		SimpleNavMove walk = walker.AddComponent<SimpleNavMove> ();
		walk.points = new Transform[0];
		// The walker starts disabled so that enabling it can only come from the checkpoint.
		walk.enabled = false;
		Host.Frames (1);
		Collider player = scene.game.Fps_Player.AddComponent<Collider> ();
		point.gameObject.SendMessage ("OnTriggerEnter", player);
		Host.Seconds (0.9f);
		Assert.False (walk.enabled);
		Host.Seconds (0.2f);
		Assert.True (walk.enabled);
		Assert.True (walker.GetComponent<Animator> ().GetBool ("walk"));

		// The same checkpoint with is_Way_End set turns the next player entry into a failure, and
		// FailDialogue opens without any further frame.
		point.is_Way_End = true;
		point.gameObject.SendMessage ("OnTriggerEnter", player);
		Assert.True (scene.game.FailDialogue.activeSelf);
	}

	[Fact]
	public void Walkers_loop_their_waypoints_and_agents_follow_destinations ()
	{
		NavMeshAgent agent = Obj ("Walker").AddComponent<NavMeshAgent> ();
		SimpleNavMove walk = agent.gameObject.AddComponent<SimpleNavMove> ();
		// A sits at z 2 and B at z -2: the first frame targets A, one second later B, half a
		// second after that A again, so the points are taken in order and wrap.
		walk.points = new[] { Obj ("A", null, 2).transform, Obj ("B", null, -2).transform };
		Host.Frames (1);
		Assert.Equal (2, agent.destination.z);
		Host.Seconds (1);
		Assert.Equal (-2, agent.destination.z);
		Host.Seconds (0.5f);
		Assert.Equal (2, agent.destination.z);

		Agentcontroller controller = Obj ("Visitor").AddComponent<Agentcontroller> ();
		controller.gameObject.AddComponent<NavMeshAgent> ();
		// With Closed deactivated, the visitor's agent is expected to head for Shop at z 9 rather
		// than Gate at z 5, at speed 0.6.
		controller.Destination = new[] { Obj ("Gate", null, 5).transform, Obj ("Shop", null, 9).transform, Obj ("Closed", null, 7).transform };
		controller.Destination [2].gameObject.SetActive (false);
		Destination follower = Obj ("Follower").AddComponent<Destination> ();
		follower.gameObject.AddComponent<NavMeshAgent> ();
		follower.destination = walk.transform;
		Host.Frames (1);
		Assert.Equal (9, controller.GetComponent<NavMeshAgent> ().destination.z);
		Assert.Equal (0.6f, controller.GetComponent<NavMeshAgent> ().speed);
		// The follower needs a second frame before its agent's destination equals the walker's
		// position.
		Host.Frames (1);
		Assert.Equal (walk.transform.position, follower.GetComponent<NavMeshAgent> ().destination);
	}

	[Fact]
	public void A_falling_body_spins_until_it_hits_the_water ()
	{
		BodyRotate body = Obj ("Body").AddComponent<BodyRotate> ();
		Animation fall = body.gameObject.AddComponent<Animation> ();
		// Three frames give a z angle of 15. The frame after hitting the Rock gives 20, and the
		// frame after PlaneWaterGround still leaves 20, so only the water stops the spin and
		// disables the Animation.
		Host.Frames (3);
		Assert.Equal (15, body.transform.localEulerAngles.z);
		body.gameObject.SendMessage ("OnCollisionEnter", new Collision { gameObject = Obj ("Rock") });
		Host.Frames (1);
		body.gameObject.SendMessage ("OnCollisionEnter", new Collision { gameObject = Obj ("PlaneWaterGround") });
		Host.Frames (1);
		Assert.Equal (20, body.transform.localEulerAngles.z);
		Assert.False (fall.enabled);
	}

	[Fact]
	public void The_intro_line_is_typed_letter_by_letter ()
	{
		PlayerPrefs.SetInt ("Level", 2);
		GameObject intro = Obj ("Intro");
		intro.AddComponent<FadeAnimScript> ().text = intro.AddComponent<Text> ();
		Host.Seconds (2.1f);
		string typed = intro.GetComponent<Text> ().text;
		// Assert.StartsWith takes the expected prefix first, so this checks that the full line
		// begins with whatever has been typed so far.
		Assert.StartsWith (typed, "Zebra in safari jungle...");
		// After 2.1 s only 2 to 8 letters are shown, and the whole line is present by 3.6 s.
		Assert.InRange (typed.Length, 2, 8);
		Host.Seconds (1.5f);
		Assert.Equal ("Zebra in safari jungle...", intro.GetComponent<Text> ().text);
	}

	[Fact]
	public void Floating_text_rises_fades_hides_and_resets ()
	{
		GameObject coins = Obj ("Coins");
		coins.AddComponent<Text> ();
		AnimateText rise = coins.AddComponent<AnimateText> ();
		rise.alphaValue = 1;
		// Half a second in, the text is expected near y 50 and alpha near 0.5, starting from alpha
		// 1.
		Host.Seconds (0.5f);
		Assert.InRange (coins.transform.position.y, 45, 55);
		Assert.InRange (rise.txt.color.a, 0.45f, 0.55f);
		// By 1.1 s the object is hidden, and both alpha and position are back at their starting
		// values of 1 and 0, ready to be shown again.
		Host.Seconds (0.6f);
		Assert.False (coins.activeSelf);
		Assert.Equal (1, rise.alphaValue);
		Assert.Equal (0, coins.transform.position.y);
	}

	[Fact]
	public void A_texture_scrolls_and_an_animator_starts_late ()
	{
		Renderer water = Obj ("Water").AddComponent<Renderer> ();
		water.gameObject.AddComponent<TextureOffset> ();
		GeneralDelay delay = Obj ("Delay").AddComponent<GeneralDelay> ();
		delay.obj = Obj ("Bird");
		delay.obj.AddComponent<Animator> ().enabled = false;
		delay.time = 3;
		Host.Seconds (2);
		// After 2 s the main texture's y offset is about 0.2, while the Animator, delayed by 3 s,
		// is still off; it is on by 3.1 s.
		Assert.InRange (water.material.GetTextureOffset ("_MainTex").y, 0.19f, 0.21f);
		Assert.False (delay.obj.GetComponent<Animator> ().enabled);
		Host.Seconds (1.1f);
		Assert.True (delay.obj.GetComponent<Animator> ().enabled);
	}
}
