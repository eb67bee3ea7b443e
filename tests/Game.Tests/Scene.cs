using System;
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
    Host.Reset ();
    StaticVariables.ResetAllVariables ();
    StaticVariables.gamePlayNo = 1;
    StaticVariables.CharacterSelect = 1;
    StaticVariables.RandomValue = 1;
    Console.SetOut (output);
  }

  public void Dispose ()
  {
    Console.SetOut (console);
  }

  protected string[] Lines => output.ToString ().Split ('\n', StringSplitOptions.RemoveEmptyEntries).Select (l => l.TrimEnd ('\r')).ToArray ();

  protected int Count (string line) => Lines.Count (l => l == line);

  protected static GameObject Obj (string name, GameObject parent = null)
  {
    var obj = new GameObject (name);
    obj.transform.SetParent (parent?.transform);
    return obj;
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

  /// <summary>A treatment scene for a gamePlayNo that sets up nothing but the music.</summary>
  protected static GamePlayScript BuildTreatment ()
  {
    StaticVariables.gamePlayNo = 0;
    MenuBar ();
    var script = Obj ("GamePlay").AddComponent<GamePlayScript> ();
    script.character = Obj ("character").With<Image> ();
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
