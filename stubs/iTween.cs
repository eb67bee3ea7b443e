// Stand-in for iTween's MoveTo and Hash, written from their callers: the object arrives at the position after delay + time.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
  Vector3 start;
  Vector3 target;
  float delay;
  float time = 1;
  float elapsed;
  bool local;
  bool begun;

  public static Hashtable Hash (params object[] args)
  {
    var hash = new Hashtable ();
    for (int i = 0; i + 1 < args.Length; i += 2) {
      hash [args [i]] = args [i + 1];
    }
    return hash;
  }

  /// <summary>Keys used: position, time (1 at first), delay (0 at first), islocal.</summary>
  public static void MoveTo (GameObject target, Hashtable args)
  {
    var move = target.AddComponent<iTween> ();
    move.target = (Vector3)args ["position"];
    move.time = args.ContainsKey ("time") ? Convert.ToSingle (args ["time"]) : 1;
    move.delay = args.ContainsKey ("delay") ? Convert.ToSingle (args ["delay"]) : 0;
    move.local = args ["islocal"] is bool islocal && islocal;
  }

  void Update ()
  {
    elapsed += Time.deltaTime;
    if (elapsed < delay) {
      return;
    }
    if (!begun) {
      begun = true;
      start = local ? transform.localPosition : transform.position;
    }
    float f = time > 0 ? Math.Min (1, (elapsed - delay) / time) : 1;
    Vector3 at = start + (target - start) * f;
    if (local) {
      transform.localPosition = at;
    } else {
      transform.position = at;
    }
    if (f >= 1) {
      Destroy (this);
    }
  }
}
