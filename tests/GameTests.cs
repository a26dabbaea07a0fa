using System.Linq;
using UnityEngine;
using Xunit;

// All in one class, so the tests run one at a time over the stand-in's static state.
public class GameTests
{
	/// <summary>
	/// xUnit builds a new instance for every test, so this runs before each one. It empties the
	/// static object list so that behaviours from earlier tests get no more frames, and clears the
	/// axes they set.
	/// </summary>
	public GameTests()
	{
		PlayerLoop.objects.Clear();
		Input.axes.Clear();
	}

	static T Make<T>() where T : Component, new() => Obj().AddComponent<T>();
	/// <summary>
	/// Names are left empty because no test looks objects up by name.
	/// </summary>
	static GameObject Obj(bool shown = true) => new GameObject("") { activeSelf = shown };

	/// <summary>
	/// Frame clears the key at its end, so each Press is exactly one key-down frame.
	/// </summary>
	static void Press()
	{
		Input.keys.Add("joystick button 1");
		PlayerLoop.Frame();
	}

	[Fact]
	public void MoveWalksTowardTheNearestDirection()
	{
		var player = Make<move>();
		var animator = player.gameObject.AddComponent<Animator>();
		player.velocity = 5;
		(Input.axes["Horizontal"], Input.axes["Vertical"]) = (0.9f, -0.3f);
		PlayerLoop.Frame();
		(Input.axes["Horizontal"], Input.axes["Vertical"]) = (-0.2f, -1f);
		PlayerLoop.Frame();
		Assert.Equal(1, animator.GetInteger("direction"));
		Assert.Equal(-0.1f, player.transform.position.y, 5);
		Input.axes.Clear();
		// GetAxis gives 0 for the cleared axes, and after such a frame direction is expected to be
		// 10.
		PlayerLoop.Frame();
		Assert.Equal(10, animator.GetInteger("direction"));
		player.playing = false;
		Input.axes["Horizontal"] = 1;
		PlayerLoop.Frame();
		Assert.Equal(0.1f, player.transform.position.x, 5);
	}

	[Fact]
	public void StressRisesAndEndsTheGame()
	{
		var bar = Make<stress>();
		// The player object is inactive, so its move component never runs itself. Its playing flag
		// can only change through stress.
		var player = Obj(false).AddComponent<move>();
		(bar.move, bar.fin, bar.emptyTex, bar.fullTex) = (player.gameObject, Obj(false), new Texture2D(), new Texture2D());
		(bar.progress, bar.barDisplay) = (10, -0.5f);
		PlayerLoop.Frame();
		Assert.Equal(0.2f, bar.barDisplay, 5);
		// The stub clips the full box to its groups before recording it, so its width of 12 is 0.2
		// of the 60-wide empty box.
		Assert.Equal((new Rect(20, 40, 60, 20), bar.emptyTex), GUI.boxes[0]);
		Assert.Same(bar.fullTex, GUI.boxes[1].texture);
		Assert.Equal(12, GUI.boxes[1].rect.width, 4);
		// While wait is set, a frame leaves barDisplay unchanged.
		bar.wait = true;
		PlayerLoop.Frame();
		Assert.Equal(0.2f, bar.barDisplay, 5);
		(bar.wait, bar.barDisplay) = (false, 0.99f);
		PlayerLoop.Frame();
		Assert.False(player.playing);
		Assert.False(bar.gameObject.activeSelf);
		Assert.True(bar.fin.activeSelf);
	}

	[Fact]
	public void CollisionCalmsOnceWhileInside()
	{
		var thing = Make<collision>();
		var bar = Make<stress>();
		var audio = bar.gameObject.AddComponent<AudioSource>();
		(bar.wait, bar.barDisplay) = (true, 0.5f);
		var camera = Make<camera>();
		(thing.stressBar, thing.asd, thing.achie, thing.clip, thing.Splace) = (bar.gameObject, bar.gameObject, camera.gameObject, new AudioClip(), 4);
		(thing.preset, thing.later, thing.actionButton) = (Obj(), Obj(false), Obj(false));
		// A press before the trigger is entered must leave the bar untouched.
		Press();
		Assert.Equal(0.5f, bar.barDisplay);
		// The stub passes null as the collider argument.
		thing.gameObject.SendMessage("OnTriggerEnter2D", null);
		Assert.True(thing.actionButton.activeSelf);
		Press();
		// After two presses inside, barDisplay has dropped from 0.5 to 0.2. place holds a single
		// 1, at index Splace = 4.
		Press();
		Assert.True(audio.isPlaying);
		Assert.Same(thing.clip, audio.clip);
		Assert.Equal(0.2f, bar.barDisplay, 5);
		Assert.Equal(new[] { 0, 0, 0, 0, 1, 0, 0, 0, 0 }, camera.place);
		Assert.Equal((false, true), (thing.preset.activeSelf, thing.later.activeSelf));
		thing.gameObject.SendMessage("OnTriggerExit2D", null);
		Assert.False(thing.actionButton.activeSelf);
	}

	/// <summary>
	/// Each row gives a door's exit index, the player position expected after the press, and the
	/// one room left active. An empty string means none of the three stays active.
	/// </summary>
	[Theory]
	[InlineData(0, -7.78f, 0.86f, "living")]
	[InlineData(1, 12.43f, 0.99f, "room")]
	[InlineData(2, 1.94f, 5.92f, "")]
	[InlineData(3, -7.78f, 0.86f, "kitchen")]
	[InlineData(4, 12.43f, 0.99f, "living")]
	[InlineData(5, 1f, 1f, "room")]
	[InlineData(6, 12.43f, 0.99f, "room")]
	public void DoorsLeadToTheirRoom(int exit, float x, float y, string shown)
	{
		var door = Make<changeScene>();
		(door.exit, door.clip, door.camera, door.actionButton) = (exit, new AudioClip(), Obj(), Obj(false));
		var audio = door.camera.AddComponent<AudioSource>();
		(door.anim1, door.anim2, door.anim3, door.player) = (Obj(false), Obj(false), Obj(false), Obj());
		(door.living, door.kitchen, door.room) = (Obj(), Obj(), Obj());
		// Row 5 expects (1, 1), so that door leaves this starting position unchanged.
		door.player.transform.position = new Vector3(1, 1, 0);
		// The door must be entered before the press, or the key has nothing to act on.
		door.gameObject.SendMessage("OnTriggerEnter2D", null);
		Press();
		Assert.True(audio.isPlaying);
		Assert.Same(door.clip, audio.clip);
		Assert.Equal(new Vector3(x, y, 0), door.player.transform.position);
		Assert.Equal((shown == "living", shown == "kitchen", shown == "room"), (door.living.activeSelf, door.kitchen.activeSelf, door.room.activeSelf));
	}

	[Fact]
	public void SoundPlaysEachClip()
	{
		var sound = Make<sound>();
		var audio = sound.gameObject.AddComponent<AudioSource>();
		(sound.perro, sound.agua, sound.sillon, sound.puerta) = (new AudioClip(), new AudioClip(), new AudioClip(), new AudioClip());
		// Each message name must load its own clip into the same AudioSource.
		foreach (var (method, clip) in new[] { ("perroSound", sound.perro), ("aguaSound", sound.agua), ("sillonSound", sound.sillon), ("puertaSound", sound.puerta) })
		{
			sound.gameObject.SendMessage(method);
			Assert.Same(clip, audio.clip);
		}
	}

	[Fact]
	public void MenuStartsTheIntroAndLoadsTheRoom()
	{
		var menu = Make<menu>();
		(menu.intro, menu.men) = (Obj(false), menu.gameObject);
		Press();
		Assert.Equal((true, false), (menu.intro.activeSelf, menu.gameObject.activeSelf));
		// loadedLevelName is static, so this check holds only because the message sets it during
		// this test.
		menu.gameObject.SendMessage("blac");
		Assert.Equal("room", Application.loadedLevelName);
	}

	[Fact]
	public void IntroHoldsTheBarThenShowsTheGame()
	{
		var intro = Make<animations>();
		var bar = Make<stress>();
		intro.game = new[] { Obj(false), Obj(false), bar.gameObject };
		// init sets the bar's wait flag and hides the bar. start hides the intro, shows every
		// object in game and clears wait.
		intro.gameObject.SendMessage("init");
		Assert.Equal((true, false), (bar.wait, bar.gameObject.activeSelf));
		intro.gameObject.SendMessage("start");
		Assert.False(intro.gameObject.activeSelf);
		Assert.All(intro.game, o => Assert.True(o.activeSelf));
		Assert.False(bar.wait);
	}

	[Fact]
	public void ExitHidesThePanel()
	{
		var panel = Make<exit>();
		panel.gameObject.SendMessage("aux");
		Assert.False(panel.gameObject.activeSelf);
	}

	[Fact]
	public void CameraShowsResultsAndTheWinner()
	{
		var camera = Make<camera>();
		var audio = camera.gameObject.AddComponent<AudioSource>();
		var results = new[] { Make<SpriteRenderer>(), Make<SpriteRenderer>(), Make<SpriteRenderer>() };
		(camera.list, camera.yes, camera.no, camera.won) = (results.Select(r => r.gameObject).ToArray(), new Sprite(), new Sprite(), new AudioClip());
		(camera.first, camera.second, camera.third, camera.qwe, camera.win) = (Obj(false), Obj(false), Obj(false), Obj(), Obj(false));
		(camera.game, camera.camara, camera.place) = (Make<move>().gameObject, camera.gameObject, new[] { 1, 0, 1, 0, 1, 0, 0, 0, 1 });
		camera.gameObject.SendMessage("endGame");
		Assert.False(camera.game.GetComponent<move>().playing);
		Assert.True(camera.first.activeSelf);
		// endGame shows first and maps place[0..2] = 1, 0, 1 to yes, no, yes.
		Assert.Equal(new[] { camera.yes, camera.no, camera.yes }, results.Select(r => r.sprite));
		camera.gameObject.SendMessage("endGame2");
		Assert.Equal((false, true), (camera.first.activeSelf, camera.second.activeSelf));
		// endGame2 swaps first for second and shows place[3..5] = 0, 1, 0.
		Assert.Equal(new[] { camera.no, camera.yes, camera.no }, results.Select(r => r.sprite));
		camera.gameObject.SendMessage("endGame3");
		Assert.Equal((false, true), (camera.second.activeSelf, camera.third.activeSelf));
		// endGame3 does the same with third and place[6..8] = 0, 0, 1.
		Assert.Equal(new[] { camera.no, camera.no, camera.yes }, results.Select(r => r.sprite));
		camera.gameObject.SendMessage("winner");
		// winner hides qwe, plays the won clip and shows win.
		Assert.Equal((false, true, true), (camera.qwe.activeSelf, audio.isPlaying, camera.win.activeSelf));
		Assert.Same(camera.won, audio.clip);
	}
}
