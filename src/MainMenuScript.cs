/*
 * Runs the main menu. On Start it fades in, applies the saved music setting, animates the logo and
 * side buttons, requests ad setup through the network handler and polls for an interstitial ad.
 * Pressing Play sets a flag that Update uses to zoom the camera while tweens move the camera and
 * background, and three seconds later the fade object is replayed. The class is also the network
 * handler's delegate: its success and failure callbacks pass the fetched data, or null, to the ad
 * SDK's init.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using GssAdSdk;
using ChartboostSDK;

public class MainMenuScript : GSSNetworkHandlerDelegate
{
  public GameObject character;
  public GameObject FadeObject;
  private float t;
  private float startingSize;
  private float endSize;
  private SoundEffectPlay MSState;
  private bool playButtonCick = false;

  /// <summary>
  /// Captures the camera size set in the scene, so Update can zoom from it down to 3.
  /// </summary>
  private void Awake ()
  {
    startingSize = GameObject.Find ("Main Camera").GetComponent<Camera> ().orthographicSize;
    endSize = 3;
  }

  private void Start ()
  {
    MSState = GameObject.Find ("SoundEffects").GetComponent<SoundEffectPlay> ();
    FadeObject.GetComponent<EasyTween> ().OpenCloseObjectAnimation ();
    if (PlayerPrefs.GetInt ("Music") == 0) {
      GameObject.Find ("BackgroundMusic").GetComponent<AudioSource> ().Play ();
    } else if (PlayerPrefs.GetInt ("Music") == 1) {
      GameObject.Find ("BackgroundMusic").GetComponent<AudioSource> ().Pause ();
    }
    StartCoroutine ("AnimationRun");
    initializeSDK ();
    callAds ();
  }

  /// <summary>
  /// The logo drops from y 770 to 406 in 0.2 s, and its tween is destroyed at 0.4 s. After another
  /// 0.1 s, so the destroy has taken effect, a new ping-pong tween bobs it between 406 and 390 with
  /// no end.
  /// </summary>
  private IEnumerator AnimationRun ()
  {
    yield return new WaitForSeconds (0.5f);
    GameObject.Find ("Logo").AddComponent<TweenPosition> ();
    GameObject.Find ("Logo").GetComponent<TweenPosition> ().from = new Vector2 (0, 770);
    GameObject.Find ("Logo").GetComponent<TweenPosition> ().to = new Vector2 (0, 406);
    GameObject.Find ("Logo").GetComponent<TweenPosition> ().duration = 0.2f;
    GameObject.Find ("Logo").GetComponent<TweenPosition> ().enabled = true;

    yield return new WaitForSeconds (0.4f);
    Destroy (GameObject.Find ("Logo").GetComponent<TweenPosition> ());
    yield return new WaitForSeconds (0.1f);
    GameObject.Find ("Logo").AddComponent<TweenPosition> ();
    GameObject.Find ("Logo").GetComponent<TweenPosition> ().from = new Vector2 (0, 406);
    GameObject.Find ("Logo").GetComponent<TweenPosition> ().to = new Vector2 (0, 390);
    GameObject.Find ("Logo").GetComponent<TweenPosition> ().style = UITweener.Style.PingPong;
    GameObject.Find ("Logo").GetComponent<TweenPosition> ().enabled = true;

    // These buttons already carry a TweenPosition in the scene. Enabling them 0.2 s apart staggers
    // their entry, and PlayButtonPress later plays them in reverse.
    GameObject.Find ("MoreAppButton").GetComponent<TweenPosition> ().enabled = true;


    yield return new WaitForSeconds (0.2f);
    GameObject.Find ("RateAppButton").GetComponent<TweenPosition> ().enabled = true;


  }

  private void Update ()
  {
    // t counts seconds since Play was pressed. Mathf.SmoothStep clamps t to 0..1, so the zoom
    // finishes in 1 s and then holds at endSize; with a starting size of 5, t = 0.5 gives 4.
    if (playButtonCick) {
      t += Time.deltaTime;
      GameObject.Find ("Main Camera").GetComponent<Camera> ().orthographicSize = Mathf.SmoothStep (startingSize, endSize, t);
    }
  }

  public void PrivacyClicked ()
  {
    Application.OpenURL ("http://kidsapps.example/privacy.html");
  }

  public void DestoryTween (GameObject GameObj)
  {
    Destroy (GameObj.GetComponent<TweenPosition> ());
  }

  public void PlayButtonPress (RectTransform image)
  {
    MSState.audioClipSound (0, 0);
    // Hides the pressed button's image; setting playButtonCick next starts the zoom in Update.
    image.GetComponent<Image> ().enabled = false;  
    playButtonCick = true;
    GameObject.Find ("MoreAppButton").GetComponent<TweenPosition> ().PlayReverse ();
    GameObject.Find ("RateAppButton").GetComponent<TweenPosition> ().PlayReverse ();
    GameObject.Find ("Main Camera").AddComponent<TweenPosition> ();
    GameObject.Find ("Main Camera").GetComponent<TweenPosition> ().from = new Vector3 (0.0f, 1.0f, -10.0f);
    GameObject.Find ("Main Camera").GetComponent<TweenPosition> ().to = new Vector3 (0.0f, -1.0f, -10.0f);
    GameObject.Find ("Main Camera").GetComponent<TweenPosition> ().duration = 1f;
    GameObject.Find ("bg").AddComponent<TweenScale> ();
    GameObject.Find ("bg").GetComponent<TweenScale> ().from = new Vector2 (1f, 1f);
    GameObject.Find ("bg").GetComponent<TweenScale> ().to = new Vector2 (1.6f, 1.6f);
    GameObject.Find ("bg").GetComponent<TweenScale> ().duration = 5f;
    GameObject.Find ("bg").GetComponent<TweenScale> ().method = UITweener.Method.EaseOut;
    // After 3 s, NextScene reactivates the fade object and replays its animation.
    StartCoroutine ("NextScene");

  }

  private IEnumerator NextScene ()
  {
    yield return new WaitForSeconds (3f);
    FadeObject.SetActive (true);
    FadeObject.GetComponent<EasyTween> ().OpenCloseObjectAnimation ();

  }

  public void LoadScene ()
  {
    Application.LoadLevel ("SelectionScene");
  }

  public void MoreApps ()
  {
    MSState.audioClipSound (0, 0);
    Application.OpenURL (AdNetworkID_Android.MORE_APPS_URL);
  }

  public void RateApp ()
  {
    MSState.audioClipSound (0, 0);
    Application.OpenURL (AdNetworkID_Android.RateApp_URL);
  }

  #region GSSNetworkHandlerDelegate implementation

  /// <summary>
  /// Both callbacks initialize the ad SDK: failure passes null, and success passes the response
  /// string.
  /// </summary>
  public override void NetworkCallFailure (string errorMsg)
  {
    TenlogixAds.init (null);
  }

  public override void NetworkCallSuccess (string data)
  {
    TenlogixAds.init (data);
  }

  #endregion

  #region GSSApplicationController implementation

  private void OnApplicationQuit ()
  {
    // The quit notice reaches the ad SDK only on Android and iOS players.
    if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer) {
      TenlogixAds.onApplicationQuit ();
    }
  }

  void onApplicationPause (bool isPaused)
  {
  }

  void onApplicationResume (bool isPaused)
  {
  }

  #endregion

  //    ++++++GSS ADSDK CODE++++
  private void initializeSDK ()
  {
    // The SDK's static initialized flag skips the network request on later menu visits once setup
    // has happened.
    if (!TenlogixAds.tenlogixAdsSdk_initialized) {
      GSSNetworkHandler.networkCall (this);
    }
  }

  //	++++++		GSS ADSDK CODE END	++++++

  private void callAds ()
  {
    // Polls once a second, starting after 0.1 s, until an interstitial has been shown.
    InvokeRepeating ("callChartAds", 0.1f, 1);
  }

  /// <summary>
  /// When an interstitial is cached it is shown and polling stops, so at most one is shown per menu
  /// load. Otherwise it asks for one to be cached and checks again on the next tick.
  /// </summary>
  void callChartAds ()
  {
    if (Chartboost.hasInterstitial (CBLocation.Default)) {
      Chartboost.showInterstitial (CBLocation.Default);
      print ("Chart");
      CancelInvoke ("callChartAds");
    } else {
      Chartboost.cacheInterstitial (CBLocation.Default);
    }
  }
}
