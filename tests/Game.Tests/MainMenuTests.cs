/*
 * Drives MainMenuScript through the host's simulated time and checks the results through scene
 * lookups, component state and the lines written to the console. Each test first calls Build,
 * which creates every object the script looks up by name. It then runs the host for set spans and
 * asserts on what changed: the opening animations and ad requests, the music preference, the play
 * sequence and scene load, the link buttons, and the ad setup once a network answer arrives.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MainMenuTests : Scene
{
  MainMenuScript menu;
  GameObject music, play;

  /// <summary>The main menu's objects under the names MainMenuScript finds.</summary>
  void Build ()
  {
    Obj ("Main Camera").With<Camera> ().transform.position = new Vector3 (0, 1, -10);
    SoundEffects ();
    // DontDestroy is what lets the music object survive the level load checked at the end of the
    // play test, while the logo and camera are gone by then.
    music = Obj ("BackgroundMusic").With<AudioSource> ().With<DontDestroy> ();
    Obj ("Logo");
    // Both buttons get a disabled tween from -800 to -500, so they stay put until the menu starts
    // them. The opening test expects both at y -500 afterwards.
    foreach (var name in new[] { "MoreAppButton", "RateAppButton" }) {
      var tween = Obj (name).AddComponent<TweenPosition> ();
      tween.enabled = false;
      tween.from = new Vector3 (0, -800);
      tween.to = new Vector3 (0, -500);
    }
    Obj ("bg");
    play = Obj ("PlayButton").With<Image> ();
    menu = Obj ("MainMenu").AddComponent<MainMenuScript> ();
    // This is assigned before any Host.Run, so the fade is in place when the script first runs.
    menu.FadeObject = Obj ("Fade").With<Image> ().With<EasyTween> ();
  }

  [Fact]
  public void OpeningFadesInPlaysMusicDropsTheLogoAndAsksChartboostEverySecond ()
  {
    Build ();
    Host.Run (0.8f);
    Assert.Equal (406, GameObject.Find ("Logo").transform.localPosition.y, 1);
    Host.Run (1.3f);
    Assert.InRange (GameObject.Find ("Logo").transform.localPosition.y, 390, 392);
    Host.Run (0.95f);
    Assert.Equal (1, Count ("EasyTween Fade opened"));
    Assert.True (music.GetComponent<AudioSource> ().isPlaying);
    Assert.Equal (-500, GameObject.Find ("MoreAppButton").transform.localPosition.y);
    Assert.Equal (-500, GameObject.Find ("RateAppButton").transform.localPosition.y);
    // After 0.8 + 1.3 + 0.95 = 3.05 seconds, the test expects exactly three cache requests and no
    // show request.
    Assert.Equal (3, Count ("Chartboost.cacheInterstitial Default"));
    Assert.DoesNotContain ("Chartboost.showInterstitial Default", Lines);
  }

  [Fact]
  public void MusicPrefOneKeepsTheMusicPaused ()
  {
    PlayerPrefs.SetInt ("Music", 1);
    Build ();
    // The music is started by hand, so the test shows the script pausing it when the Music pref is
    // 1.
    music.GetComponent<AudioSource> ().Play ();
    Host.Run (0.1f);
    Assert.False (music.GetComponent<AudioSource> ().isPlaying);
  }

  [Fact]
  public void PlayZoomsInFadesOutAndLoadsSelectionKeepingTheMusic ()
  {
    Build ();
    Host.Run (1);
    menu.PlayButtonPress ((RectTransform)play.transform);
    Host.Run (0.5f);
    var camera = GameObject.Find ("Main Camera");
    // At 0.5 s the zoom is still under way, so the size lies strictly between its end value of 3
    // and 5. By 1.1 s it has reached 3.
    Assert.InRange (camera.GetComponent<Camera> ().orthographicSize, 3.01f, 4.99f);
    Host.Run (0.6f);
    Assert.Equal (1, Count ("PlayOneShot buttonSound"));
    Assert.False (play.GetComponent<Image> ().enabled);
    Assert.Equal (3, camera.GetComponent<Camera> ().orthographicSize);
    Assert.Equal (-1, camera.transform.position.y, 3);
    Assert.InRange (GameObject.Find ("bg").transform.localScale.x, 1.1f, 1.6f);
    Host.Run (2.8f);
    // The fade closes between 3.9 s (0.5 + 0.6 + 2.8) and 4.1 s after the press.
    Assert.Equal (0, Count ("EasyTween Fade closed"));
    Host.Run (0.2f);
    Assert.Equal (1, Count ("EasyTween Fade closed"));
    menu.LoadScene ();
    Host.Run (0.1f);
    Assert.Contains ("LoadLevel SelectionScene", Lines);
    Assert.NotNull (GameObject.Find ("BackgroundMusic"));
    Assert.Null (GameObject.Find ("Logo"));
    Assert.Null (GameObject.Find ("Main Camera"));
  }

  [Fact]
  public void MoreAppsRateAppAndPrivacyOpenTheirAddresses ()
  {
    Build ();
    Host.Run (0.1f);
    menu.MoreApps ();
    menu.RateApp ();
    menu.PrivacyClicked ();
    Host.Run (0.1f);
    Assert.Contains ("OpenURL " + GssAdSdk.AdNetworkID_Android.MORE_APPS_URL, Lines);
    Assert.Contains ("OpenURL " + GssAdSdk.AdNetworkID_Android.RateApp_URL, Lines);
    Assert.Contains ("OpenURL http://kidsapps.example/privacy.html", Lines);
    // Three handlers ran but only two button sounds are expected, so one of them plays none.
    Assert.Equal (2, Count ("PlayOneShot buttonSound"));
  }

  [Fact]
  public void NetworkAnswersInitialiseTheAdSdk ()
  {
    Build ();
    Host.Run (0.05f);
    Assert.Equal (1, Count ("TenlogixAds.init null"));
    menu.NetworkCallSuccess ("config");
    // Nothing runs between the call and the check, so the answer triggers the init at once and its
    // line is the last one written.
    Assert.Equal ("TenlogixAds.init config", Lines [^1]);
  }
}
