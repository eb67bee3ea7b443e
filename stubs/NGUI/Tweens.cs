// Stand-in for NGUI's tween components (UITweener, TweenPosition, TweenScale, TweenRotation, TweenColor, EventDelegate), written from their callers.
using System.Collections.Generic;
using UnityEngine;

public class EventDelegate
{
  public delegate void Callback ();
}

/// <summary>
/// Plays forward from `from` after `delay` once enabled, reading the fields at its first frame.
/// Once holds the end value, disables itself and calls its finished callbacks; Loop starts again;
/// PingPong goes back and forth. Enabling a finished tween plays it again.
/// </summary>
public abstract class UITweener : MonoBehaviour
{
  public enum Style { Once, Loop, PingPong }
  public enum Method { Linear, EaseIn, EaseOut }

  public float duration = 1f;
  public float delay;
  public Style style = Style.Once;
  public Method method = Method.Linear;

  readonly List<EventDelegate.Callback> finishedCallbacks = new List<EventDelegate.Callback> ();
  float factor;
  float waited;
  int direction = 1;
  bool begun;
  bool finished;

  public void AddOnFinished (EventDelegate.Callback callback)
  {
    finishedCallbacks.Add (callback);
  }

  /// <summary>Goes from where the tween stands toward `to`.</summary>
  public void PlayForward ()
  {
    Play (1);
  }

  /// <summary>Goes from where the tween stands toward `from`.</summary>
  public void PlayReverse ()
  {
    Play (-1);
  }

  void Play (int towards)
  {
    direction = towards;
    finished = false;
    enabled = true;
  }

  void Update ()
  {
    if (finished) {
      finished = false;
      begun = false;
      factor = direction > 0 ? 0 : 1;
    }
    if (!begun) {
      begun = true;
      waited = 0;
    }
    if (waited < delay) {
      waited += Time.deltaTime;
      return;
    }
    factor = duration > 0 ? factor + direction * Time.deltaTime / duration : (direction > 0 ? 1 : 0);
    bool atEnd = direction > 0 ? factor >= 1 : factor <= 0;
    if (atEnd && style == Style.Loop) {
      factor -= direction;
    } else if (atEnd) {
      factor = direction > 0 ? 1 : 0;
    }
    Sample (Ease (factor));
    if (atEnd && style == Style.PingPong) {
      direction = -direction;
    } else if (atEnd && style == Style.Once) {
      finished = true;
      enabled = false;
      foreach (var callback in finishedCallbacks.ToArray ()) {
        callback ();
      }
    }
  }

  float Ease (float f)
  {
    return method == Method.EaseIn ? f * f : method == Method.EaseOut ? 1 - (1 - f) * (1 - f) : f;
  }

  protected abstract void Sample (float value);
}

public class TweenPosition : UITweener
{
  public Vector3 from;
  public Vector3 to;

  protected override void Sample (float value)
  {
    transform.localPosition = from + (to - from) * value;
  }
}

public class TweenScale : UITweener
{
  public Vector3 from = new Vector3 (1, 1, 1);
  public Vector3 to = new Vector3 (1, 1, 1);

  protected override void Sample (float value)
  {
    transform.localScale = from + (to - from) * value;
  }
}

public class TweenRotation : UITweener
{
  public Vector3 from;
  public Vector3 to;

  protected override void Sample (float value)
  {
    Vector3 angles = from + (to - from) * value;
    transform.localRotation = Quaternion.Euler (angles.x, angles.y, angles.z);
  }
}

/// <summary>The scripts name only its Style; nothing adds one.</summary>
public abstract class TweenColor : UITweener
{
}
