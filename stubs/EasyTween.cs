// Stand-in for EasyTween's open and close animation: each call flips the object between open and closed with a fade of its Image.
using UnityEngine;
using UnityEngine.UI;

public class EasyTween : MonoBehaviour
{
  const float FadeTime = 1f;
  bool open;

  /// <summary>The first call opens; the line is written when the fade has ended.</summary>
  public void OpenCloseObjectAnimation ()
  {
    open = !open;
    GetComponent<Image> ().CrossFadeAlpha (open ? 0 : 1, FadeTime, true);
    Invoke ("FadeEnded", FadeTime);
  }

  void FadeEnded ()
  {
    print ("EasyTween " + name + (open ? " opened" : " closed"));
  }
}
