// Stand-in for UnityEngine.UI's Image, Text and Button; nothing is drawn.
namespace UnityEngine.UI
{
  public class Image : Behaviour
  {
    public Sprite sprite { get; set; }
    public float fillAmount { get; set; } = 1;

    /// <summary>No rendering here, so the fade has nothing to draw.</summary>
    public void CrossFadeAlpha (float alpha, float duration, bool ignoreTimeScale)
    {
    }
  }

  public class Text : Behaviour
  {
    public string text { get; set; } = "";
  }

  public class Button : Behaviour
  {
    public bool interactable { get; set; } = true;
  }
}
