// Stand-in for UnityEngine's object model: Object, GameObject, Component, Behaviour, MonoBehaviour.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
  public class Object
  {
    public virtual string name { get; set; }

    /// <summary>Takes effect at the end of the frame; null does nothing.</summary>
    public static void Destroy (Object obj)
    {
      if (obj != null) {
        Host.pendingDestroy.Add (obj);
      }
    }

    /// <summary>Keeps a root object through Application.LoadLevel.</summary>
    public static void DontDestroyOnLoad (Object target)
    {
      ((GameObject)target).keptOnLoad = true;
    }
  }

  public class GameObject : Object
  {
    internal readonly List<Component> components = new List<Component> ();
    internal bool keptOnLoad;
    internal bool destroyed;
    bool active = true;

    public GameObject (string name)
    {
      this.name = name;
      // Every object gets a RectTransform here, unlike Unity, where a new GameObject has a plain
      // Transform.
      transform = new RectTransform ();
      transform.gameObject = this;
      components.Add (transform);
      Host.objects.Add (this);
    }

    public string tag { get; set; } = "Untagged";
    public Transform transform { get; }
    public GameObject gameObject => this;
    public bool activeSelf => active;
    internal bool activeInHierarchy => active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

    public void SetActive (bool value)
    {
      // Only awakes newly active behaviours, and no OnEnable or OnDisable is sent here or on
      // enabled changes, unlike Unity.
      active = value;
      if (activeInHierarchy) {
        Host.AwakeAll ();
      }
    }

    /// <summary>The first active object of that name, or null.</summary>
    public static GameObject Find (string name)
    {
      return Host.objects.Find (o => o.name == name && o.activeInHierarchy);
    }

    public T AddComponent<T> () where T : Component, new()
    {
      var component = new T ();
      component.gameObject = this;
      components.Add (component);
      if (activeInHierarchy && component is MonoBehaviour behaviour) {
        Host.Awake (behaviour);
      }
      return component;
    }

    /// <summary>The first component assignable to T, one destroyed this frame included.</summary>
    public T GetComponent<T> () where T : class
    {
      foreach (var component in components) {
        if (component is T found) {
          return found;
        }
      }
      return null;
    }
  }

  public class Component : Object
  {
    internal bool destroyed;

    public GameObject gameObject { get; internal set; }
    public Transform transform => gameObject.transform;
    public override string name { get => gameObject.name; set => gameObject.name = value; }
    public string tag { get => gameObject.tag; set => gameObject.tag = value; }
    public AudioSource audio => GetComponent<AudioSource> ();

    public T GetComponent<T> () where T : class
    {
      return gameObject.GetComponent<T> ();
    }
  }

  public class Behaviour : Component
  {
    public bool enabled { get; set; } = true;
  }

  public class MonoBehaviour : Behaviour
  {
    internal bool awoken;
    internal bool started;

    public static void print (object message)
    {
      Console.WriteLine (message);
    }

    /// <summary>Runs the named IEnumerator method at once up to its first yield.</summary>
    public void StartCoroutine (string methodName, object value = null)
    {
      Host.StartCoroutine (this, methodName, value);
    }

    public void Invoke (string methodName, float time)
    {
      Host.AddInvoke (this, methodName, time, -1);
    }

    public void InvokeRepeating (string methodName, float time, float repeatRate)
    {
      Host.AddInvoke (this, methodName, time, repeatRate);
    }

    public void CancelInvoke (string methodName)
    {
      Host.invokes.RemoveAll (i => i.owner == this && i.method == methodName);
    }
  }

  public class WaitForSeconds
  {
    internal readonly float seconds;

    public WaitForSeconds (float seconds)
    {
      this.seconds = seconds;
    }
  }

  [AttributeUsage (AttributeTargets.Field)]
  public class SerializeFieldAttribute : Attribute
  {
  }
}
