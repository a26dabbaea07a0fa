// Does the Unity engine's part: builds the house scene in code, then runs a frame a line of standard input.
using System;
using UnityEngine;

// Each new GameObject adds itself to PlayerLoop.objects. One made with shown false gets no Start,
// Update or OnGUI until SetActive(true) is called on it.
GameObject Obj(string name, bool shown = true) => new GameObject(name) { activeSelf = shown };
T Add<T>(string name, bool shown = true) where T : Component, new() => Obj(name, shown).AddComponent<T>();
AudioClip Clip(string name) => new AudioClip { name = name };

// The player, bar and rooms start hidden. intro.game lists player, living and bar, and the tests
// show that the intro's start message activates each of them.
var player = Add<move>("player", false);
player.velocity = 5;
var animator = player.gameObject.AddComponent<Animator>();
// This collider is the argument that enter and leave pass with the trigger messages.
var collider = player.gameObject.AddComponent<Collider2D>();

var bar = Add<stress>("bar", false);
(bar.progress, bar.emptyTex, bar.fullTex) = (0.5f, new Texture2D(), new Texture2D());
(bar.move, bar.fin) = (player.gameObject, Obj("fin", false));
bar.gameObject.AddComponent<AudioSource>();
GameObject living = Obj("living", false), kitchen = Obj("kitchen", false), room = Obj("room", false);

var menu = Add<menu>("menu");
var intro = Add<animations>("intro", false);
intro.game = new[] { player.gameObject, living, bar.gameObject };
(menu.intro, menu.men) = (intro.gameObject, menu.gameObject);

var camera = Add<camera>("camera");
camera.gameObject.AddComponent<AudioSource>().clip = Clip("music");
camera.list = new[] { Obj("result0"), Obj("result1"), Obj("result2") };
foreach (var result in camera.list) result.AddComponent<SpriteRenderer>();
(camera.yes, camera.no, camera.won) = (new Sprite(), new Sprite(), Clip("won"));
(camera.first, camera.second, camera.third) = (Obj("first", false), Obj("second", false), Obj("third", false));
(camera.game, camera.qwe, camera.camara, camera.win) = (player.gameObject, Obj("qwe"), camera.gameObject, Obj("win", false));

GameObject anim1 = Obj("anim1", false), anim2 = Obj("anim2", false), anim3 = Obj("anim3", false);
// Seven doors share one camera, one player, one set of rooms and one set of anim objects. Only
// exit, 0 to 6, tells them apart.
for (int i = 0; i < 7; i++)
{
	var door = Add<changeScene>("door" + i);
	(door.exit, door.actionButton, door.clip) = (i, Obj("door" + i + "button", false), Clip("door" + i));
	(door.camera, door.player, door.living, door.kitchen, door.room) = (camera.gameObject, player.gameObject, living, kitchen, room);
	(door.anim1, door.anim2, door.anim3) = (anim1, anim2, anim3);
}
// Nine things, Splace 0 to 8, all point at the same bar and camera objects.
for (int i = 0; i < 9; i++)
{
	var thing = Add<collision>("thing" + i);
	(thing.Splace, thing.clip, thing.actionButton) = (i, Clip("thing" + i), Obj("thing" + i + "button", false));
	(thing.preset, thing.later) = (Obj("thing" + i + "before"), Obj("thing" + i + "after", false));
	(thing.stressBar, thing.asd, thing.achie) = (bar.gameObject, bar.gameObject, camera.gameObject);
}

var sound = Add<sound>("sound");
sound.gameObject.AddComponent<AudioSource>();
(sound.perro, sound.agua, sound.sillon, sound.puerta) = (Clip("dog"), Clip("water"), Clip("armchair"), Clip("door"));
Add<exit>("panel");

string line;
// Each input line is one frame, numbered from 1; end of input ends the run.
for (int frame = 1; (line = Console.ReadLine()) != null; frame++)
{
	var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	// Axes are reset for each line, so a direction lasts only the frames whose line names it. The
	// pressed key is cleared by Frame itself.
	Input.axes["Horizontal"] = Input.axes["Vertical"] = 0;
	for (int i = 0; i < words.Length; i++)
		switch (words[i])
		{
			case "left": Input.axes["Horizontal"] = -1; break;
			case "right": Input.axes["Horizontal"] = 1; break;
			case "up": Input.axes["Vertical"] = 1; break;
			case "down": Input.axes["Vertical"] = -1; break;
			case "press": Input.keys.Add("joystick button 1"); break;
			// enter, leave and call take the next word as an object name, as in enter door3 or
			// call menu blac. A name that matches nothing skips the message.
			case "enter": Find(words[++i])?.SendMessage("OnTriggerEnter2D", collider); break;
			case "leave": Find(words[++i])?.SendMessage("OnTriggerExit2D", collider); break;
			case "call": Find(words[++i])?.SendMessage(words[++i]); break;
		}
	PlayerLoop.Frame();
	var (x, y, _) = player.transform.position;
	// When no full-texture box was drawn this frame, Find gives a default tuple and width 0. At
	// stress 0.2 the width is 12, a fifth of the 60-wide bar.
	var filled = GUI.boxes.Find(box => box.texture == bar.fullTex).rect.width;
	Console.WriteLine($"{frame}: player ({x:0.00}, {y:0.00}) facing {animator.GetInteger("direction")}, stress {bar.barDisplay:0.00}, bar {filled:0.0} of 60");
}

GameObject Find(string name) => PlayerLoop.objects.Find(o => o.name == name);
