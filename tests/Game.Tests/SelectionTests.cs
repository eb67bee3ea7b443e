/*
 * Checks SelectionScript, then the music, settings and home buttons shared by several scene
 * scripts. SelectionTests builds the selection scene and runs the host. After each handler it
 * asserts on the fade, music, sprites, preferences, StaticVariables and console lines.
 * SceneButtonsTests repeats the same button checks on each builder in turn, emptying the world
 * with Fresh before each one. It calls the handlers by name through reflection, since the scripts
 * share no type that declares them.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SelectionTests : Scene
{
  /// <summary>
  /// An unset pref plays the music with the on sprite. A pref of 1 pauses it and shows the off
  /// sprite. Any other value, such as 4, leaves it paused with no sprite set.
  /// </summary>
  [Theory]
  [InlineData (null, true, "soundon_button")]
  [InlineData (1, false, "soundoff_button")]
  [InlineData (4, false, null)]
  public void OpeningFadesInFollowsTheMusicPrefAndRequestsAnInterstitial (int? pref, bool playing, string sprite)
  {
    if (pref != null) {
      PlayerPrefs.SetInt ("Music", pref.Value);
    }
    BuildSelection ();
    Host.Run (1.1f);
    Assert.Equal (1, Count ("EasyTween Fade opened"));
    Assert.Equal (playing, GameObject.Find ("BackgroundMusic").GetComponent<AudioSource> ().isPlaying);
    Assert.Equal (sprite, SpriteOf ("SoundButton"));
    Assert.Contains ("InterstitialAd YOUR_ADMOB_INTERSTITIAL_AD_UNIT_ID", Lines);
    Assert.Contains ("InterstitialAd.LoadAd", Lines);
  }

  /// <summary>
  /// Each press writes 1 when the Sound pref is unset or 0, and writes 0 otherwise, so 3 goes to 0
  /// rather than 1.
  /// </summary>
  [Fact]
  public void SoundButtonFlipsTheSoundPref ()
  {
    var selection = BuildSelection ();
    Host.Run (0.1f);
    selection.SoundButton ();
    Assert.Equal (1, PlayerPrefs.GetInt ("Sound"));
    selection.SoundButton ();
    Assert.Equal (0, PlayerPrefs.GetInt ("Sound"));
    PlayerPrefs.SetInt ("Sound", 3);
    selection.SoundButton ();
    Assert.Equal (0, PlayerPrefs.GetInt ("Sound"));
  }

  [Fact]
  public void BackRemovesTheMusicAndAdObjectsAndLoadsTheMainMenu ()
  {
    var selection = BuildSelection ();
    // Created so the test can show that going back destroys it along with the music.
    Obj ("AppTrackerAndroid");
    Host.Run (0.1f);
    selection.backButton ();
    Host.Run (0.1f);
    Assert.Contains ("PlayOneShot buttonSound", Lines);
    Assert.Null (GameObject.Find ("BackgroundMusic"));
    Assert.Null (GameObject.Find ("AppTrackerAndroid"));
    Assert.Contains ("LoadLevel MainMenu", Lines);
  }

  [Fact]
  public void ChoosingACharacterBouncesItAndClosesTheFade ()
  {
    var selection = BuildSelection ();
    Host.Run (1.1f);
    // gamePlayNo is set to 3 first, so the check below proves that LoadLevel resets it to 1.
    StaticVariables.gamePlayNo = 3;
    selection.LoadLevel (3);
    Assert.Equal (3, StaticVariables.CharacterSelect);
    Assert.Equal (1, StaticVariables.gamePlayNo);
    Host.Run (0.17f);
    // 0.17 s after the choice, the chosen character is at scale 1.1 while the others stay at 1. By
    // 0.27 s it is back to 1.
    Assert.Equal (1.1f, GameObject.Find ("Character3").transform.localScale.x, 3);
    Assert.Equal (1, GameObject.Find ("Character1").transform.localScale.x);
    Host.Run (0.1f);
    Assert.Equal (1, GameObject.Find ("Character3").transform.localScale.x, 3);
    Host.Run (1.3f);
    Assert.Equal (1, Count ("EasyTween Fade closed"));
  }

  [Fact]
  public void ANumberOutsideTheCharactersBouncesNothingButStillCloses ()
  {
    var selection = BuildSelection ();
    Host.Run (1.1f);
    // 5 is past the four characters, so no scale changes, yet the fade still closes within 1.37 s.
    selection.LoadLevel (5);
    Host.Run (0.17f);
    for (int i = 1; i <= 4; i++) {
      Assert.Equal (1, GameObject.Find ("Character" + i).transform.localScale.x);
    }
    Host.Run (1.2f);
    Assert.Equal (1, Count ("EasyTween Fade closed"));
  }

  [Fact]
  public void LeavingForTheStoryFallsBackToTheAlternateAdWithoutAnInterstitial ()
  {
    var selection = BuildSelection ();
    Host.Run (0.1f);
    selection.LoadScene ();
    Assert.Contains ("AlternateAdCall.CallInterstitialAd AdFail", Lines);
    Assert.Equal ("LoadLevel StoryScene", Lines [^1]);
  }
}

/// <summary>The music, settings and home buttons stand on several scene scripts alike.</summary>
public class SceneButtonsTests : Scene
{
  /// <summary>
  /// BuildTreatment goes through a lambda because its optional parameter keeps its method group
  /// from matching a parameterless Func.
  /// </summary>
  static readonly Func<MonoBehaviour>[] scenes = {
    BuildSelection, BuildStory, () => BuildTreatment (), BuildLastScreen
  };

  /// <summary>
  /// Handlers are found by public name at run time. A missing name makes GetMethod return null, so
  /// the call throws and the test fails.
  /// </summary>
  static void Press (MonoBehaviour script, string handler, params object[] args)
  {
    script.GetType ().GetMethod (handler).Invoke (script, args);
  }

  [Fact]
  public void MusicButtonTogglesTheMusicTheSpriteAndThePrefOnEveryScene ()
  {
    foreach (var build in scenes) {
      // Fresh empties the world and the name table between builders, since Obj keeps only the
      // first object registered under a name.
      Fresh ();
      var script = build ();
      Host.Run (0.1f);
      var music = GameObject.Find ("BackgroundMusic").GetComponent<AudioSource> ();
      var image = (RectTransform)GameObject.Find ("SoundButton").transform;
      // The first press mutes the music, shows the off sprite and writes 1. The second press
      // restores the music, shows the on sprite and writes 0.
      Press (script, "musicButton", image);
      Assert.False (music.isPlaying);
      Assert.Equal ("soundoff_button", SpriteOf ("SoundButton"));
      Assert.Equal (1, PlayerPrefs.GetInt ("Music"));
      Press (script, "musicButton", image);
      Assert.True (music.isPlaying);
      Assert.Equal ("soundon_button", SpriteOf ("SoundButton"));
      Assert.Equal (0, PlayerPrefs.GetInt ("Music"));
      // With the pref at 2 and the music paused, a press still plays the music and writes 0.
      PlayerPrefs.SetInt ("Music", 2);
      music.Pause ();
      Press (script, "musicButton", image);
      Assert.True (music.isPlaying);
      Assert.Equal (0, PlayerPrefs.GetInt ("Music"));
    }
  }

  [Fact]
  public void SettingsButtonSlidesTheMenuOutAndBackOnEveryScene ()
  {
    foreach (var build in scenes) {
      Fresh ();
      var script = build ();
      Host.Run (0.1f);
      var setting = GameObject.Find ("SettingButton").GetComponent<Button> ();
      Transform home = GameObject.Find ("HomeButton").transform, sound = GameObject.Find ("SoundButton").transform;
      Press (script, "settingBtnClick");
      // 0.3 s after the click, the home button has moved to y 300 while the sound button still
      // sits at its starting 400. The settings button is locked during the slide.
      Host.Run (0.3f);
      Assert.Equal (300, home.localPosition.y, 3);
      Assert.Equal (400, sound.localPosition.y, 3);
      Assert.False (setting.interactable);
      // By 0.7 s the sound button reaches 200, the settings button is usable again and both tweens
      // have been removed.
      Host.Run (0.4f);
      Assert.Equal (200, sound.localPosition.y, 3);
      Assert.True (setting.interactable);
      Assert.Null (home.GetComponent<TweenPosition> ());
      Assert.Null (sound.GetComponent<TweenPosition> ());
      // A second click brings both buttons back to 400 within 0.7 s, and the settings button ends
      // up usable.
      Press (script, "settingBtnClick");
      Host.Run (0.7f);
      Assert.Equal (400, home.localPosition.y, 3);
      Assert.Equal (400, sound.localPosition.y, 3);
      Assert.True (setting.interactable);
    }
  }

  [Fact]
  public void HomeClearsTheStateAndLoadsSelectionOnEveryScene ()
  {
    // Every builder except the selection one.
    foreach (var build in new Func<MonoBehaviour>[] { BuildStory, () => BuildTreatment (), BuildLastScreen }) {
      Fresh ();
      var script = build ();
      Host.Run (0.1f);
      // Set to non-default values so the checks show that homeButtonClick clears them.
      StaticVariables.FirstSurgeryDone = true;
      StaticVariables.XrayCollideCount = 3;
      Press (script, "homeButtonClick");
      Assert.False (StaticVariables.FirstSurgeryDone);
      Assert.Equal (0, StaticVariables.XrayCollideCount);
      Assert.Equal ("LoadLevel SelectionScene", Lines [^1]);
    }
  }
}
