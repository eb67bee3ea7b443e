using System;
using System.IO;
using System.Linq;
using UnityEngine;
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
