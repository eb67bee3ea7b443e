// Stand-in for UnityEngine's services and components: time, input, screen, camera, application, prefs, resources, audio, particles, 2D colliders.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

namespace UnityEngine
{
  /// <summary>
  /// Time here is simulated and deltaTime is always 1/60, unlike Unity, where deltaTime is the
  /// measured length of the last frame.
  /// </summary>
  public static class Time
  {
    internal static double time;

    /// <summary>Frames are 1/60 s of simulated time.</summary>
    public static float deltaTime => 1f / 60f;
  }

  public static class Input
  {
    /// <summary>Set by the host as a finger or mouse would.</summary>
    public static Vector3 mousePosition { get; set; }
  }

  public static class Screen
  {
    /// <summary>
    /// The size is fixed here, unlike Unity, which reports the real display.
    /// </summary>
    public static int width => 720;
    public static int height => 1280;
  }

  public class Camera : Behaviour
  {
    public float orthographicSize { get; set; } = 5;

    /// <summary>
    /// Takes the first enabled camera on an active object whatever its tag, unlike Unity, which
    /// needs the MainCamera tag.
    /// </summary>
    public static Camera main {
      get {
        foreach (var gameObject in Host.objects) {
          var camera = gameObject.GetComponent<Camera> ();
          if (camera != null && camera.enabled && gameObject.activeInHierarchy) {
            return camera;
          }
        }
        return null;
      }
    }

    /// <summary>Camera position plus the offset from the screen's centre times 2 x size / Screen.height.</summary>
    public Vector3 ScreenToWorldPoint (Vector3 point)
    {
      float unit = 2f * orthographicSize / Screen.height;
      Vector3 at = transform.position;
      return new Vector3 (at.x + (point.x - Screen.width / 2f) * unit, at.y + (point.y - Screen.height / 2f) * unit, at.z + point.z);
    }
  }

  public enum RuntimePlatform
  {
    Android,
    IPhonePlayer,
    LinuxPlayer,
    OSXPlayer,
    WindowsPlayer
  }

  public static class Application
  {
    public static RuntimePlatform platform =>
      RuntimeInformation.IsOSPlatform (OSPlatform.Windows) ? RuntimePlatform.WindowsPlayer
      : RuntimeInformation.IsOSPlatform (OSPlatform.OSX) ? RuntimePlatform.OSXPlayer : RuntimePlatform.LinuxPlayer;

    /// <summary>Destroys every root object that DontDestroyOnLoad does not keep.</summary>
    public static void LoadLevel (string name)
    {
      // Only queues root objects for destruction at the frame's end and loads no scene, unlike
      // Unity, which loads the named one.
      Console.WriteLine ("LoadLevel " + name);
      foreach (var gameObject in Host.objects) {
        if (gameObject.transform.parent == null && !gameObject.keptOnLoad) {
          Object.Destroy (gameObject);
        }
      }
    }

    public static void OpenURL (string url)
    {
      Console.WriteLine ("OpenURL " + url);
    }
  }

  public static class PlayerPrefs
  {
    /// <summary>
    /// Kept in memory only, unlike Unity, which saves prefs between runs.
    /// </summary>
    internal static readonly Dictionary<string, int> values = new Dictionary<string, int> ();

    public static int GetInt (string key)
    {
      return values.TryGetValue (key, out int value) ? value : 0;
    }

    public static void SetInt (string key, int value)
    {
      values [key] = value;
    }
  }

  public class Sprite : Object
  {
  }

  public static class Resources
  {
    /// <summary>A Sprite named after the file when Resources/path.png lies beside the running assembly, else null.</summary>
    public static T Load<T> (string path) where T : Object
    {
      return Load (path, typeof(T)) as T;
    }

    public static Object Load (string path, Type type)
    {
      bool found = type == typeof(Sprite) && File.Exists (Path.Combine (AppContext.BaseDirectory, "Resources", path + ".png"));
      return found ? new Sprite { name = Path.GetFileName (path) } : null;
    }
  }

  public class AudioClip : Object
  {
  }

  public class AudioSource : Behaviour
  {
    public bool isPlaying { get; private set; }

    public void Play ()
    {
      isPlaying = true;
    }

    public void Pause ()
    {
      isPlaying = false;
    }

    public void Stop ()
    {
      isPlaying = false;
    }

    public void PlayOneShot (AudioClip clip)
    {
      Console.WriteLine ("PlayOneShot " + clip?.name);
    }
  }

  public class ParticleSystem : Component
  {
    public bool isPlaying { get; private set; }

    public void Play ()
    {
      isPlaying = true;
    }

    public void Stop ()
    {
      isPlaying = false;
    }
  }

  public class Collider2D : Behaviour
  {
  }

  public class BoxCollider2D : Collider2D
  {
    public Vector2 size { get; set; } = new Vector2 (1, 1);
  }
}
