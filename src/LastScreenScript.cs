/*
 * Drives the end screen of a play session. On Start it fades in, shows the character chosen
 * earlier through StaticVariables.CharacterSelect and loads that character's popup sprite. It also
 * starts two independent timers: a scripted camera tour coroutine and a repeating blink. The tour
 * pans the camera through three views with star particles and black cross-fades, then pops up the
 * character panel and reveals the OK button; three seconds later it asks Unity Ads for an ad,
 * falling back to AlternateAdCall when none is ready. The button handlers share the "Music"
 * PlayerPrefs key (0 on, 1 off) and the settingClick flag, which tracks whether the settings menu
 * is open.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class LastScreenScript : MonoBehaviour
{
  [SerializeField]
  private string gameID = "YOUR_UNITY_ADS_GAME_ID";
  /// <summary>
  /// True while the settings menu is closed; settingBtnClick flips it on every click to choose
  /// between the opening and closing animation.
  /// </summary>
  private bool settingClick = true;
  /// <summary>
  /// Indexed by CharacterSelect - 1, so selection values are 1-based: a selection of 1 activates
  /// element 0, and a value of 0 or one past the array length throws.
  /// </summary>
  public GameObject[] character;
  private SoundEffectPlay MSState;
  public GameObject particlesEmit;
  private void Start ()
  {
    MSState = GameObject.Find ("SoundEffects").GetComponent<SoundEffectPlay> ();
    GameObject.Find ("Fade").GetComponent<EasyTween> ().OpenCloseObjectAnimation ();
    character [StaticVariables.CharacterSelect - 1].SetActive (true);
    // The sprite name uses the same 1-based number, e.g. selection 2 loads "Last
    // screen/popup_char_2".
    GameObject.Find ("Popup").GetComponent<Image> ().sprite = (Sprite)Resources.Load ("Last screen/popup_char_" + StaticVariables.CharacterSelect, typeof(Sprite));
    StartCoroutine ("AnimationRun");
    // The first blink starts 1 s after Start and then repeats every 2 s. Each call launches its
    // own EyesAnim, so the overlay shows at about 1.5 s, 3.5 s, 5.5 s and so on, and successive
    // runs never overlap.
    InvokeRepeating ("eyeCloseAnimation", 1.0f, 2.0f);

    // GetInt returns 0 for a missing key, so music plays on a first run; stored values other than
    // 0 or 1 leave both the music and the button sprite unchanged.
    if (PlayerPrefs.GetInt ("Music") == 0) {
      GameObject.Find ("BackgroundMusic").GetComponent<AudioSource> ().Play ();
      GameObject.Find ("SoundButton").gameObject.GetComponent<Image> ().sprite = (Sprite)Resources.Load ("UI_buttons/soundon_button", typeof(Sprite));
    } else if (PlayerPrefs.GetInt ("Music") == 1) {
      GameObject.Find ("BackgroundMusic").GetComponent<AudioSource> ().Pause ();
      GameObject.Find ("SoundButton").gameObject.GetComponent<Image> ().sprite = (Sprite)Resources.Load ("UI_buttons/soundoff_button", typeof(Sprite));
    }
  }



  /// <summary>
  /// Runs as one timed script. The three camera pans take 3.5 s each (0.5 + 1 + 2) and end at about
  /// 10.5 s, the popup starts at about 12.5 s, the OK button appears at about 13.2 s and the ad is
  /// requested at about 16.2 s after Start.
  /// </summary>
  private IEnumerator AnimationRun ()
  {
    yield return new WaitForSeconds (0.5f);
    // Only from and to are set, so the tween runs with its default settings. It is destroyed after
    // 1 s so the next pan can add a fresh one.
    GameObject.Find ("Main Camera").AddComponent<TweenPosition> ();
    GameObject.Find ("Main Camera").GetComponent<TweenPosition> ().from = new Vector3 (-0.5f, 2.85f, -10.0f);
    GameObject.Find ("Main Camera").GetComponent<TweenPosition> ().to = new Vector3 (0.1f, 2.85f, -10.0f);
    yield return new WaitForSeconds (1f);
    GameObject.Find ("StarParticles").GetComponent<ParticleSystem> ().Stop ();
    Destroy (GameObject.Find ("Main Camera").GetComponent<TweenPosition> ());
    yield return new WaitForSeconds (2f);
    GameObject.Find ("BlackBg").GetComponent<Image> ().enabled = true;
    // Showing the black overlay and fading it to transparent over 2 s (ignoring time scale) hides
    // the camera jump on the next line.
    GameObject.Find ("BlackBg").GetComponent<Image> ().CrossFadeAlpha (0, 2, true);
    GameObject.Find ("Main Camera").transform.position = new Vector3 (0.1f, 2.25f, -10.0f);
    yield return new WaitForSeconds (0.5f);
    GameObject.Find ("StarParticles").GetComponent<RectTransform> ().anchoredPosition = new Vector2 (0.0f, 130.0f);
    GameObject.Find ("StarParticles").GetComponent<ParticleSystem> ().Play ();
    GameObject.Find ("Main Camera").transform.position = new Vector3 (-0.5f, 0.6f, -10.0f);
    GameObject.Find ("Main Camera").AddComponent<TweenPosition> ();
    GameObject.Find ("Main Camera").GetComponent<TweenPosition> ().from = new Vector3 (0.1f, 2.25f, -10.0f);
    GameObject.Find ("Main Camera").GetComponent<TweenPosition> ().to = new Vector3 (0.1f, 1.25f, -10.0f);
    yield return new WaitForSeconds (1f);
    GameObject.Find ("StarParticles").GetComponent<ParticleSystem> ().Stop ();
    Destroy (GameObject.Find ("Main Camera").GetComponent<TweenPosition> ());
    yield return new WaitForSeconds (2f);
    // After the previous fade the overlay is at alpha 0, so a zero-duration fade back to 1 is
    // needed before fading out again. Without it the cut to the next view would be visible.
    GameObject.Find ("BlackBg").GetComponent<Image> ().CrossFadeAlpha (1, 0, true);
    GameObject.Find ("BlackBg").GetComponent<Image> ().enabled = true;
    GameObject.Find ("BlackBg").GetComponent<Image> ().CrossFadeAlpha (0, 2, true);
    GameObject.Find ("Main Camera").transform.position = new Vector3 (-0.5f, -2.5f, -10.0f);
    yield return new WaitForSeconds (0.5f);
    GameObject.Find ("StarParticles").GetComponent<RectTransform> ().anchoredPosition = new Vector2 (0.0f, -300.0f);
    GameObject.Find ("StarParticles").GetComponent<ParticleSystem> ().Play ();
    GameObject.Find ("Main Camera").AddComponent<TweenPosition> ();
    GameObject.Find ("Main Camera").GetComponent<TweenPosition> ().from = new Vector3 (-0.5f, -2.5f, -10.0f);
    GameObject.Find ("Main Camera").GetComponent<TweenPosition> ().to = new Vector3 (0.1f, -2.5f, -10.0f);
    yield return new WaitForSeconds (1f);
    GameObject.Find ("StarParticles").GetComponent<ParticleSystem> ().Stop ();
    Destroy (GameObject.Find ("Main Camera").GetComponent<TweenPosition> ());
    yield return new WaitForSeconds (2f);
    GameObject.Find ("BlackBg").GetComponent<Image> ().CrossFadeAlpha (1, 0, true);
    GameObject.Find ("BlackBg").GetComponent<Image> ().enabled = true;
    GameObject.Find ("BlackBg").GetComponent<Image> ().CrossFadeAlpha (0, 2, true);
    GameObject.Find ("Main Camera").transform.position = new Vector3 (0.0f, 0.0f, -10.0f);
    // The final view puts the camera back at the origin with orthographic size 5 before the popup
    // appears.
    GameObject.Find ("Main Camera").GetComponent<Camera> ().orthographicSize = 5;
    yield return new WaitForSeconds (2f);
    // The popup grows from scale 0 to 1.2 in 0.15 s, then settles from 1.2 to 1 in 0.03 s, giving
    // a short overshoot.
    GameObject.Find ("Popup").AddComponent<TweenScale> ();
    GameObject.Find ("Popup").GetComponent<TweenScale> ().from = new Vector2 (0, 0);
    GameObject.Find ("Popup").GetComponent<TweenScale> ().to = new Vector2 (1.2f, 1.2f);
    GameObject.Find ("Popup").GetComponent<TweenScale> ().duration = 0.15f;
    GameObject.Find ("Popup").GetComponent<TweenScale> ().enabled = true;
    yield return new WaitForSeconds (0.15f);
    Destroy (GameObject.Find ("Popup").GetComponent<TweenScale> ());
    // Destroy only takes effect at the end of the frame, so this short wait lets the old
    // TweenScale go before AddComponent. Otherwise GetComponent could return and reconfigure the
    // old component.
    yield return new WaitForSeconds (0.01f);
    GameObject.Find ("Popup").AddComponent<TweenScale> ();
    GameObject.Find ("Popup").GetComponent<TweenScale> ().from = new Vector2 (1.2f, 1.2f);
    GameObject.Find ("Popup").GetComponent<TweenScale> ().to = new Vector2 (1f, 1f);
    GameObject.Find ("Popup").GetComponent<TweenScale> ().duration = 0.03f;
    GameObject.Find ("Popup").GetComponent<TweenScale> ().enabled = true;
    yield return new WaitForSeconds (0.03f);
    Destroy (GameObject.Find ("Popup").GetComponent<TweenScale> ());
    yield return new WaitForSeconds (0.5f);
    GameObject.Find ("BlackBg").GetComponent<Image> ().enabled = false;
    GameObject.Find ("OkButton").GetComponent<Image> ().enabled = true;
    particlesEmit.SetActive (true);

    // Show an ad after 3 sec.
    yield return new WaitForSeconds (3);
    ShowAd ();
  }

  /// <summary>
  /// Invoked by name from Start's InvokeRepeating, so its name must keep matching that string.
  /// </summary>
  public void eyeCloseAnimation ()
  {
    StartCoroutine ("EyesAnim");
  }

  /// <summary>
  /// After 0.5 s it enables the Image on the selected character's first child for 0.3 s, then hides
  /// it again. This relies on the same 1-based index as Start.
  /// </summary>
  private IEnumerator EyesAnim ()
  {
    yield return new WaitForSeconds (0.5f);
    character [StaticVariables.CharacterSelect - 1].transform.GetChild (0).GetComponent<Image> ().enabled = true;
    yield return new WaitForSeconds (0.3f);
    character [StaticVariables.CharacterSelect - 1].transform.GetChild (0).GetComponent<Image> ().enabled = false;
  }

  private void Update ()
  {

  }

  /// <summary>
  /// Resets the shared StaticVariables before loading the selection scene, so the next session
  /// starts from fresh values; homeButtonClick does the same.
  /// </summary>
  public void OkButtonPressed ()
  {
    MSState.audioClipSound (0, 0);
    StaticVariables.ResetAllVariables ();
    Application.LoadLevel ("SelectionScene");
  }

  /// <summary>
  /// Toggles the music and persists the choice. A stored 0 pauses the music and stores 1, and any
  /// other stored value resumes it and stores 0, keeping the button sprite in step.
  /// </summary>
  public void musicButton (RectTransform image)
  {
    MSState.audioClipSound (0, 0);
    print ("Music");
    if (PlayerPrefs.GetInt ("Music") == 0) {
      GameObject.Find ("BackgroundMusic").GetComponent<AudioSource> ().Pause ();
      GameObject.Find ("SoundButton").gameObject.GetComponent<Image> ().sprite = (Sprite)Resources.Load ("UI_buttons/soundoff_button", typeof(Sprite));
      PlayerPrefs.SetInt ("Music", 1);
    } else {
      GameObject.Find ("BackgroundMusic").GetComponent<AudioSource> ().Play ();
      GameObject.Find ("SoundButton").gameObject.GetComponent<Image> ().sprite = (Sprite)Resources.Load ("UI_buttons/soundon_button", typeof(Sprite));
      PlayerPrefs.SetInt ("Music", 0);
    }
  }

  /// <summary>
  /// Disables the settings button until settigAnimFinish runs, so clicks cannot start a second set
  /// of tweens while one is playing. When opening, Home slides from y 400 to 300 over 0.2 s, and
  /// Sound slides from 400 to 200 after a 0.4 s delay.
  /// </summary>
  public void settingBtnClick ()
  {
    MSState.audioClipSound (0, 0);
    GameObject.Find ("SettingButton").GetComponent<Button> ().interactable = false;
    if (settingClick) {
      settingClick = false;
      GameObject.Find ("HomeButton").AddComponent<TweenPosition> ();
      GameObject.Find ("HomeButton").GetComponent<TweenPosition> ().from = new Vector2 (260, 400);
      GameObject.Find ("HomeButton").GetComponent<TweenPosition> ().to = new Vector2 (260, 300);
      GameObject.Find ("HomeButton").GetComponent<TweenPosition> ().duration = 0.2f;
      GameObject.Find ("HomeButton").GetComponent<TweenPosition> ().enabled = true;

      GameObject.Find ("SoundButton").AddComponent<TweenPosition> ();
      GameObject.Find ("SoundButton").GetComponent<TweenPosition> ().from = new Vector2 (260, 400);
      GameObject.Find ("SoundButton").GetComponent<TweenPosition> ().to = new Vector2 (260, 200);
      GameObject.Find ("SoundButton").GetComponent<TweenPosition> ().duration = 0.2f;
      GameObject.Find ("SoundButton").GetComponent<TweenPosition> ().delay = 0.4f;
      GameObject.Find ("SoundButton").GetComponent<TweenPosition> ().enabled = true;
      // The callback goes on the Sound tween because, when opening, it ends last (0.4 s delay +
      // 0.2 s = 0.6 s).
      GameObject.Find ("SoundButton").GetComponent<TweenPosition> ().AddOnFinished (settigAnimFinish);
    } else {
      settingClick = true;
      GameObject.Find ("HomeButton").AddComponent<TweenPosition> ();
      GameObject.Find ("HomeButton").GetComponent<TweenPosition> ().from = new Vector2 (260, 300);
      GameObject.Find ("HomeButton").GetComponent<TweenPosition> ().to = new Vector2 (260, 400);
      // When closing, the Home tween carries the callback: its 0.4 s delay makes it end at 0.6 s,
      // after Sound ends at 0.4 s.
      GameObject.Find ("HomeButton").GetComponent<TweenPosition> ().AddOnFinished (settigAnimFinish);
      GameObject.Find ("HomeButton").GetComponent<TweenPosition> ().duration = 0.2f;
      GameObject.Find ("HomeButton").GetComponent<TweenPosition> ().delay = 0.4f;
      GameObject.Find ("HomeButton").GetComponent<TweenPosition> ().enabled = true;

      GameObject.Find ("SoundButton").AddComponent<TweenPosition> ();
      GameObject.Find ("SoundButton").GetComponent<TweenPosition> ().from = new Vector2 (260, 200);
      GameObject.Find ("SoundButton").GetComponent<TweenPosition> ().to = new Vector2 (260, 400);
      GameObject.Find ("SoundButton").GetComponent<TweenPosition> ().duration = 0.2f;
      GameObject.Find ("SoundButton").GetComponent<TweenPosition> ().delay = 0.2f;
      GameObject.Find ("SoundButton").GetComponent<TweenPosition> ().enabled = true;
    }
  }

  /// <summary>
  /// Re-enables the settings button and removes both TweenPosition components, so the next click's
  /// AddComponent and GetComponent configure fresh tweens.
  /// </summary>
  public void settigAnimFinish ()
  {
    GameObject.Find ("SettingButton").GetComponent<Button> ().interactable = true;
    Destroy (GameObject.Find ("HomeButton").GetComponent<TweenPosition> ());
    Destroy (GameObject.Find ("SoundButton").GetComponent<TweenPosition> ());
  }

  public void homeButtonClick ()
  {
    MSState.audioClipSound (0, 0);
    StaticVariables.ResetAllVariables ();
    Application.LoadLevel ("SelectionScene");
  }

  /// <summary>
  /// Awake runs before Start, so ad initialization has begun well before AnimationRun requests an
  /// ad; the false argument turns off test mode.
  /// </summary>
  private void Awake ()
  {
    Advertisement.Initialize (gameID, false);
  }

  public void ShowAd (string zone = "")
  {
    // Shows a Unity ad only when one is loaded; otherwise it hands off to AlternateAdCall with
    // "AdFail".
    if (Advertisement.IsReady ()) {
      Advertisement.Show ();
    } else {
      AlternateAdCall.CallInterstitialAd ("AdFail");
    }
  }

}
