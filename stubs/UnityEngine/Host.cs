// Stand-in engine's host part, which no script calls: the one world, its frame loop and its simulated clock.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
  public static class Host
  {
    internal class Routine
    {
      public MonoBehaviour owner;
      public IEnumerator steps;
      public double resumeAt;
      public int frame;
    }

    internal class Call
    {
      public MonoBehaviour owner;
      public string method;
      public double at;
      public float rate;
    }

    const double Slack = 1e-6;
    internal static readonly List<GameObject> objects = new List<GameObject> ();
    internal static readonly List<Object> pendingDestroy = new List<Object> ();
    internal static readonly List<Routine> routines = new List<Routine> ();
    internal static readonly List<Call> invokes = new List<Call> ();
    static HashSet<(BoxCollider2D, BoxCollider2D)> touching = new HashSet<(BoxCollider2D, BoxCollider2D)> ();
    static int frame;

    /// <summary>An empty world at time 0: no objects, no prefs.</summary>
    public static void Reset ()
    {
      objects.Clear ();
      pendingDestroy.Clear ();
      routines.Clear ();
      invokes.Clear ();
      touching.Clear ();
      PlayerPrefs.values.Clear ();
      Input.mousePosition = new Vector3 (0, 0, 0);
      frame = 0;
      Time.time = 0;
    }

    /// <summary>Runs frames of 1/60 s until that much simulated time has passed.</summary>
    public static void Run (float seconds)
    {
      for (int n = (int)Math.Round (seconds * 60); n > 0; n--) {
        Frame ();
      }
    }

    static void Frame ()
    {
      frame++;
      Time.time = frame / 60.0;
      AwakeAll ();
      foreach (var behaviour in Running ().Where (b => !b.started).ToList ()) {
        behaviour.started = true;
        Send (behaviour, "Start");
      }
      // Boxes trigger whenever they overlap, with no Rigidbody2D or isTrigger needed and rotation
      // ignored, unlike Unity, where a trigger pair needs a trigger collider and a Rigidbody2D.
      Triggers ();
      foreach (var behaviour in Running ()) {
        Send (behaviour, "Update");
      }
      foreach (var call in invokes.ToList ()) {
        if (invokes.Contains (call) && Time.time + Slack >= call.at) {
          if (call.rate < 0) {
            invokes.Remove (call);
          } else {
            call.at += call.rate;
          }
          Send (call.owner, call.method);
        }
      }
      foreach (var routine in routines.ToList ()) {
        if (routines.Contains (routine) && frame > routine.frame && Time.time + Slack >= routine.resumeAt) {
          Step (routine);
        }
      }
      foreach (var behaviour in Running ()) {
        Send (behaviour, "LateUpdate");
      }
      ApplyDestroy ();
    }

    /// <summary>The components of type T on active objects, as the frame finds them.</summary>
    static List<T> Live<T> ()
    {
      return objects.Where (o => o.activeInHierarchy).SelectMany (o => o.components).OfType<T> ().ToList ();
    }

    /// <summary>Enabled behaviours of active objects, as the frame finds them.</summary>
    static List<MonoBehaviour> Running ()
    {
      return Live<MonoBehaviour> ().Where (b => b.enabled && !b.destroyed && b.awoken).ToList ();
    }

    internal static void AwakeAll ()
    {
      foreach (var behaviour in Live<MonoBehaviour> ()) {
        if (!behaviour.awoken) {
          Awake (behaviour);
        }
      }
    }

    internal static void Awake (MonoBehaviour behaviour)
    {
      behaviour.awoken = true;
      Send (behaviour, "Awake");
    }

    /// <summary>Each pair of overlapping enabled boxes gets OnTriggerEnter2D on its first frame, OnTriggerStay2D after.</summary>
    static void Triggers ()
    {
      var boxes = Live<BoxCollider2D> ().Where (b => b.enabled && !b.destroyed).ToList ();
      var now = new HashSet<(BoxCollider2D, BoxCollider2D)> ();
      for (int i = 0; i < boxes.Count; i++) {
        for (int j = i + 1; j < boxes.Count; j++) {
          if (boxes [i].gameObject != boxes [j].gameObject && Overlap (boxes [i], boxes [j])) {
            now.Add ((boxes [i], boxes [j]));
          }
        }
      }
      var before = touching;
      touching = now;
      // A pair that stops overlapping just drops out of touching, so no OnTriggerExit2D is sent,
      // unlike Unity.
      foreach (var (a, b) in now) {
        string message = before.Contains ((a, b)) ? "OnTriggerStay2D" : "OnTriggerEnter2D";
        foreach (var behaviour in a.gameObject.components.OfType<MonoBehaviour> ().ToList ()) {
          Send (behaviour, message, b);
        }
        foreach (var behaviour in b.gameObject.components.OfType<MonoBehaviour> ().ToList ()) {
          Send (behaviour, message, a);
        }
      }
    }

    static bool Overlap (BoxCollider2D a, BoxCollider2D b)
    {
      Vector3 pa = a.transform.position, pb = b.transform.position, sa = a.transform.lossyScale, sb = b.transform.lossyScale;
      return Math.Abs (pa.x - pb.x) < (Math.Abs (a.size.x * sa.x) + Math.Abs (b.size.x * sb.x)) / 2
        && Math.Abs (pa.y - pb.y) < (Math.Abs (a.size.y * sa.y) + Math.Abs (b.size.y * sb.y)) / 2;
    }

    internal static void StartCoroutine (MonoBehaviour owner, string methodName, object value)
    {
      MethodInfo method = Method (owner.GetType (), methodName);
      object[] args = method.GetParameters ().Length == 1 ? new[] { value } : null;
      Step (new Routine { owner = owner, steps = (IEnumerator)Invoke (method, owner, args) });
    }

    static void Step (Routine routine)
    {
      if (routine.steps.MoveNext ()) {
        // Any yield other than WaitForSeconds resumes on the next frame, unlike Unity, where a
        // yielded coroutine or WaitForEndOfFrame waits differently.
        routine.resumeAt = Time.time + (routine.steps.Current is WaitForSeconds wait ? wait.seconds : 0);
        routine.frame = frame;
        if (!routines.Contains (routine)) {
          routines.Add (routine);
        }
      } else {
        routines.Remove (routine);
      }
    }

    internal static void AddInvoke (MonoBehaviour owner, string method, float time, float rate)
    {
      invokes.Add (new Call { owner = owner, method = method, at = Time.time + time, rate = rate });
    }

    static void ApplyDestroy ()
    {
      var doomed = pendingDestroy.ToList ();
      pendingDestroy.Clear ();
      foreach (var target in doomed) {
        if (target is GameObject gameObject) {
          DestroyObject (gameObject);
        } else if (target is Component component) {
          component.gameObject.components.Remove (component);
          Forget (component);
        }
      }
    }

    static void DestroyObject (GameObject gameObject)
    {
      foreach (var child in gameObject.transform.children.ToList ()) {
        DestroyObject (child.gameObject);
      }
      gameObject.transform.SetParent (null);
      gameObject.destroyed = true;
      objects.Remove (gameObject);
      foreach (var component in gameObject.components) {
        Forget (component);
      }
    }

    /// <summary>Coroutines and invokes end with their object.</summary>
    static void Forget (Component component)
    {
      component.destroyed = true;
      routines.RemoveAll (r => r.owner == component);
      invokes.RemoveAll (i => i.owner == component);
    }

    static void Send (MonoBehaviour behaviour, string name, params object[] args)
    {
      MethodInfo method = Method (behaviour.GetType (), name, args.Length, false);
      if (method != null) {
        Invoke (method, behaviour, args.Length == 0 ? null : args);
      }
    }

    static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo> ();

    static MethodInfo Method (Type type, string name, int parameters = -1, bool required = true)
    {
      if (!methods.TryGetValue ((type, name, parameters), out MethodInfo found)) {
        for (Type t = type; t != null && found == null; t = t.BaseType) {
          found = t.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
            .FirstOrDefault (m => m.Name == name && (parameters < 0 || m.GetParameters ().Length == parameters));
        }
        methods [(type, name, parameters)] = found;
      }
      if (found == null && required) {
        throw new MissingMethodException (type.Name, name);
      }
      return found;
    }

    static object Invoke (MethodInfo method, object target, object[] args)
    {
      try {
        return method.Invoke (target, args);
      } catch (TargetInvocationException e) {
        // An exception from any script message ends Run here, unlike Unity, which logs it and goes
        // on with the frame.
        ExceptionDispatchInfo.Capture (e.InnerException).Throw ();
        throw;
      }
    }
  }
}
