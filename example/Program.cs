// The start: plays the engine's part for the main menu scene, presses Play and loads the next scene.
using UnityEngine;
using UnityEngine.UI;

// Empties the world and sets the clock to 0, so the scene below starts with no objects, prefs or
// pending calls.
Host.Reset ();
var camera = new GameObject ("Main Camera").AddComponent<Camera> ();
camera.transform.position = new Vector3 (0, 1, -10);
var soundEffects = new GameObject ("SoundEffects");
soundEffects.AddComponent<AudioSource> ();
soundEffects.AddComponent<SoundEffectPlay> ().buttonSound = new AudioClip { name = "buttonSound" };
var music = new GameObject ("BackgroundMusic");
music.AddComponent<AudioSource> ();
music.AddComponent<DontDestroy> ();
var logo = new GameObject ("Logo");
// A disabled tween gets no Update from the frame loop, so these stay put until something enables
// or plays them.
new GameObject ("MoreAppButton").AddComponent<TweenPosition> ().enabled = false;
new GameObject ("RateAppButton").AddComponent<TweenPosition> ().enabled = false;
new GameObject ("bg");
var fade = new GameObject ("Fade");
fade.AddComponent<Image> ();
fade.AddComponent<EasyTween> ();
var playButton = new GameObject ("PlayButton");
playButton.AddComponent<Image> ();
var menu = new GameObject ("MainMenu").AddComponent<MainMenuScript> ();
menu.FadeObject = fade;

// Two seconds is 120 frames of 1/60 s, and the first frame runs every Start before any Update.
Host.Run (2);
System.Console.WriteLine ("Logo at " + logo.transform.localPosition);
// The cast holds because every GameObject here is created with a RectTransform.
menu.PlayButtonPress ((RectTransform)playButton.transform);
Host.Run (4.5f);
System.Console.WriteLine ("Camera size " + camera.orthographicSize + " at " + camera.transform.position);
menu.LoadScene ();
// 0.1 s rounds to 6 frames, enough for destroys queued now to take effect at a frame's end before
// the Find calls below.
Host.Run (0.1f);
System.Console.WriteLine ("Music playing: " + music.GetComponent<AudioSource> ().isPlaying + ", kept: " + (GameObject.Find ("BackgroundMusic") != null) + ", menu gone: " + (GameObject.Find ("Logo") == null));
