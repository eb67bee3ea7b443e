using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each test starts from an empty world and from StaticVariables as the game starts, and reads
/// the lines the stand-ins write.
/// </summary>
public abstract class Scene : IDisposable
{
  readonly StringWriter output = new StringWriter ();
  readonly TextWriter console = Console.Out;

  protected Scene ()
  {
    Fresh ();
    StaticVariables.ResetAllVariables ();
    StaticVariables.gamePlayNo = 1;
    StaticVariables.CharacterSelect = 1;
    StaticVariables.RandomValue = 1;
    Console.SetOut (output);
  }

  /// <summary>An empty world.</summary>
  protected static void Fresh ()
  {
    Host.Reset ();
    named.Clear ();
  }

  public void Dispose ()
  {
    Console.SetOut (console);
  }

  protected string[] Lines => output.ToString ().Split ('\n', StringSplitOptions.RemoveEmptyEntries).Select (l => l.TrimEnd ('\r')).ToArray ();

  protected int Count (string line) => Lines.Count (l => l == line);

  static readonly Dictionary<string, GameObject> named = new Dictionary<string, GameObject> ();

  /// <summary>A new object, also found by Named when it is inactive.</summary>
  protected static GameObject Obj (string name, GameObject parent = null)
  {
    var obj = new GameObject (name);
    obj.transform.SetParent (parent?.transform);
    named.TryAdd (name, obj);
    return obj;
  }

  protected static GameObject Named (string name) => named [name];

  protected static RectTransform Rect (string name) => (RectTransform)named [name].transform;

  /// <summary>An object under the canvas at (x, y) with an Image and, when size is given, a box collider.</summary>
  protected static GameObject UI (string name, float x, float y, float size = 0, string tag = "Untagged", GameObject parent = null)
  {
    var obj = Obj (name, parent ?? named ["Canvas"]).With<Image> ();
    obj.transform.localPosition = new Vector3 (x, y);
    obj.tag = tag;
    if (size > 0) {
      obj.AddComponent<BoxCollider2D> ().size = new Vector2 (size, size);
    }
    return obj;
  }

  /// <summary>The camera and a canvas whose local units are screen pixels from the centre.</summary>
  protected static GameObject Canvas ()
  {
    Obj ("Main Camera").With<Camera> ().transform.position = new Vector3 (0, 0, -10);
    var canvas = Obj ("Canvas");
    canvas.transform.localScale = new Vector3 (10f / 1280, 10f / 1280, 1);
    return canvas;
  }

  /// <summary>Runs frame by frame and returns the largest x scale the object reached.</summary>
  protected static float Peak (string name, float seconds)
  {
    float peak = 0;
    for (int n = (int)Math.Round (seconds * 60); n > 0; n--) {
      Host.Run (1 / 60f);
      peak = Math.Max (peak, named [name].transform.localScale.x);
    }
    return peak;
  }

  /// <summary>Puts the pointer over canvas point (x, y).</summary>
  protected static void Point (float x, float y)
  {
    Input.mousePosition = new Vector3 (360 + x, 640 + y, 0);
  }

  /// <summary>The scene's TouchTools, whose handlers the drag events call.</summary>
  protected static TouchTools touch;

  /// <summary>Drags with the pointer over canvas point (x, y) and lets two frames run.</summary>
  protected static void DragTo (string icon, float x, float y)
  {
    Point (x, y);
    touch.Drag (Rect (icon));
    Host.Run (2 / 60f);
  }

  protected static Vector2 At (string name) => Rect (name).anchoredPosition;

  /// <summary>An object under the canvas with a disabled TweenPosition from its place to another.</summary>
  protected static void Tween (string name, Vector3 from, Vector3 to)
  {
    var tween = UI (name, from.x, from.y).AddComponent<TweenPosition> ();
    tween.enabled = false;
    tween.from = from;
    tween.to = to;
  }

  /// <summary>Adds CollisionCheck with its fields set to the scene's objects of those names.</summary>
  protected static CollisionCheck Check (string name)
  {
    var names = new Dictionary<string, string> {
      ["injectionGp1Icon"] = "injectionIcon", ["cottonGp1Icon"] = "cottonIcon", ["cottonGp2Icon"] = "cottonIconGp2",
      ["injectionGp2Icon"] = "injectionIconGp2", ["knifeIcon"] = "knifeIconGp2", ["cameraIcon"] = "cameraIconGp2",
      ["movingInjectionGp1"] = "movingInjection", ["SyrupSpoonIconGp4"] = "SyrupSpoonIcon", ["FadeObj"] = "Fade"
    };
    var check = named [name].AddComponent<CollisionCheck> ();
    foreach (var field in typeof(CollisionCheck).GetFields ().Where (f => f.FieldType == typeof(GameObject))) {
      if (named.TryGetValue (names.GetValueOrDefault (field.Name, field.Name), out GameObject obj)) {
        field.SetValue (check, obj);
      }
    }
    return check;
  }

  /// <summary>SoundEffects with its AudioSource and SoundEffectPlay, each clip named after its field.</summary>
  protected static SoundEffectPlay SoundEffects ()
  {
    var obj = Obj ("SoundEffects");
    obj.AddComponent<AudioSource> ();
    var play = obj.AddComponent<SoundEffectPlay> ();
    foreach (var field in typeof(SoundEffectPlay).GetFields ().Where (f => f.FieldType == typeof(AudioClip))) {
      field.SetValue (play, new AudioClip { name = field.Name });
    }
    return play;
  }

  /// <summary>The objects every scene's music and settings buttons find, and its fade.</summary>
  protected static GameObject MenuBar ()
  {
    SoundEffects ();
    Obj ("BackgroundMusic").With<AudioSource> ();
    Obj ("SoundButton").With<Image> ().transform.localPosition = new Vector3 (260, 400);
    Obj ("HomeButton").transform.localPosition = new Vector3 (260, 400);
    Obj ("SettingButton").With<Button> ();
    return Obj ("Fade").With<Image> ().With<EasyTween> ();
  }

  /// <summary>Four inactive characters, each with an eyes-closed image as its first child.</summary>
  protected static GameObject[] Characters ()
  {
    var characters = new GameObject[4];
    for (int i = 0; i < 4; i++) {
      characters [i] = Obj ("character" + (i + 1));
      characters [i].SetActive (false);
      Obj ("eyes", characters [i]).AddComponent<Image> ().enabled = false;
    }
    return characters;
  }

  protected static SelectionScript BuildSelection ()
  {
    var fade = MenuBar ();
    for (int i = 1; i <= 4; i++) {
      Obj ("Character" + i);
    }
    var selection = Obj ("Selection").AddComponent<SelectionScript> ();
    selection.FadeObject = fade;
    return selection;
  }

  protected static StoryScene BuildStory ()
  {
    MenuBar ();
    Obj ("bg").With<Image> ();
    Obj ("Lips").With<Image> ();
    Obj ("Mirror").With<Image> ();
    Obj ("PopupText").With<Text> ();
    Obj ("NextButton").AddComponent<Image> ().enabled = false;
    var story = Obj ("Story").AddComponent<StoryScene> ();
    story.character = Characters ();
    story.popup = Characters ();
    return story;
  }

  /// <summary>The objects GamePlayScript sets up; gamePlayNo 0 sets up nothing but the music.</summary>
  protected static GamePlayScript BuildTreatment (int gamePlayNo = 0)
  {
    StaticVariables.gamePlayNo = gamePlayNo;
    MenuBar ();
    var character = Obj ("character").With<Image> ();
    Obj ("eyes", character).AddComponent<Image> ().enabled = false;
    Obj ("smile", character).AddComponent<Image> ().enabled = false;
    foreach (var name in new[] { "skeleton", "cottonMedicine", "RandomFat1", "RandomFat2", "RandomFat3", "redDirt1", "redDirt2", "redDirt3" }) {
      Obj (name).With<Image> ();
    }
    var script = Obj ("GamePlay").AddComponent<GamePlayScript> ();
    script.character = character;
    return script;
  }

  protected static LastScreenScript BuildLastScreen ()
  {
    MenuBar ();
    Obj ("Main Camera").With<Camera> ();
    Obj ("StarParticles").With<ParticleSystem> ();
    Obj ("BlackBg").AddComponent<Image> ().enabled = false;
    Obj ("Popup").With<Image> ().transform.localScale = new Vector3 (0, 0, 0);
    Obj ("OkButton").AddComponent<Image> ().enabled = false;
    var last = Obj ("LastScreen").AddComponent<LastScreenScript> ();
    last.character = Characters ();
    last.particlesEmit = Obj ("particlesEmit");
    last.particlesEmit.SetActive (false);
    return last;
  }

  protected static string SpriteOf (string name) => GameObject.Find (name).GetComponent<UnityEngine.UI.Image> ().sprite?.name;
}

public static class ObjExtensions
{
  public static GameObject With<T> (this GameObject obj) where T : Component, new()
  {
    obj.AddComponent<T> ();
    return obj;
  }
}
