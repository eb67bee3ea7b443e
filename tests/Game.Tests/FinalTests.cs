/*
 * Drives the final treatment scene and the last screen through scripted drags, presses and timed
 * runs. In the final scene, the syrup spoon dragged onto the character makes it smile and then
 * pops in the cloth button. Pressing the cloth button covers the character and shows the next
 * button, which loads LastScreen. The last screen shows the selected character, moves the camera,
 * pops a reward and falls back to the alternate interstitial when the ad is not ready. Its Ok
 * button clears the shared state and loads the selection scene.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GamePlayFourTests : Scene
{
  /// <summary>The final scene's objects in canvas pixels.</summary>
  static void Build ()
  {
    StaticVariables.gamePlayNo = 4;
    MenuBar ();
    Canvas ();
    var character = UI ("character", 0, 0, 200);
    UI ("eyes", 0, 0, parent: character).GetComponent<Image> ().enabled = false;
    // The smile starts hidden; the syrup test expects it enabled once the medicine has landed.
    UI ("smile", 0, 0, parent: character).GetComponent<Image> ().enabled = false;
    Obj ("GamePlay").AddComponent<GamePlayScript> ().character = character;
    // Both icons start at zero scale. The opening pops the syrup icon in, and the cloth icon comes
    // only after the medicine.
    UI ("SyrupSpoonIcon", 44, -560).transform.localScale = new Vector3 (0, 0, 0);
    UI ("ChadarIcon", 200, -560).transform.localScale = new Vector3 (0, 0, 0);
    var spoon = UI ("movingSpoon", 44, -502, 40);
    spoon.GetComponent<Image> ().enabled = false;
    var syrup = UI ("syrup", 0, 0, parent: spoon).AddComponent<TweenScale> ();
    syrup.enabled = false;
    syrup.GetComponent<Image> ().enabled = false;
    UI ("StarParticles", 0, 0).AddComponent<ParticleSystem> ();
    Tween ("Chadar", new Vector3 (0, 900), new Vector3 (0, 0));
    UI ("NextButtonFinal", 0, -500).GetComponent<Image> ().enabled = false;
    touch = Obj ("Tools").AddComponent<TouchTools> ();
    Check ("character");
  }

  [Fact]
  public void MedicineOnTheCharacterMakesItSmileAndBringsTheCloth ()
  {
    Build ();
    Host.Run (1.5f);
    // After 1.5 s the opening has popped the syrup icon to full size, so it can be dragged.
    Assert.Equal (1, Named ("SyrupSpoonIcon").transform.localScale.x);
    touch.BeginDrag (Rect ("SyrupSpoonIcon"));
    Assert.True (Named ("syrup").GetComponent<Image> ().enabled);
    DragTo ("SyrupSpoonIcon", 0, 50);
    touch.EndDrag (Rect ("SyrupSpoonIcon"));
    // Releasing over the character snaps the spoon to (63, 109), not to the pointer's (0, 50). It
    // also starts the syrup scale tween and locks the icon with the NotMove tag.
    Assert.Equal (new Vector2 (63, 109), At ("movingSpoon"));
    Assert.True (Named ("syrup").GetComponent<TweenScale> ().enabled);
    Assert.Equal ("NotMove", Named ("SyrupSpoonIcon").tag);
    Host.Run (1.9f);
    Assert.True (Named ("StarParticles").GetComponent<ParticleSystem> ().isPlaying);
    Assert.Equal (new Vector2 (44, -502), At ("movingSpoon"));
    Assert.False (Named ("movingSpoon").GetComponent<Image> ().enabled);
    Assert.Equal ("medicine_button", SpriteOf ("SyrupSpoonIcon"));
    Assert.True (Named ("smile").GetComponent<Image> ().enabled);
    // After 0.9 s more both icons are at zero; during the following second the cloth icon pops in,
    // overshooting to 1.2 before settling at 1.
    Host.Run (0.9f);
    Assert.Equal (0, Named ("SyrupSpoonIcon").transform.localScale.x);
    Assert.Equal (0, Named ("ChadarIcon").transform.localScale.x);
    Assert.Equal (1.2f, Peak ("ChadarIcon", 1), 2);
    Assert.Equal (1, Named ("ChadarIcon").transform.localScale.x);
  }

  [Fact]
  public void ClothButtonCoversTheCharacterThenShowsTheNextButtonToTheLastScreen ()
  {
    Build ();
    Named ("ChadarIcon").transform.localScale = new Vector3 (1, 1, 1);
    Host.Run (0.1f);
    touch.ChadarButtonPress (Rect ("ChadarIcon"));
    // The press bounces the cloth icon up to 1.2 and then hides it, and the next button is enabled
    // by the end of that 0.7 s.
    Assert.Equal (1.2f, Peak ("ChadarIcon", 0.7f), 2);
    Assert.Equal (0, Named ("ChadarIcon").transform.localScale.x);
    Assert.True (Named ("NextButtonFinal").GetComponent<Image> ().enabled);
    Host.Run (0.5f);
    // Within 0.5 s the Chadar tween has brought it down from y 900 to 0, covering the character.
    Assert.Equal (0, At ("Chadar").y, 3);
    touch.NextButtonFinal (Rect ("NextButtonFinal"));
    Assert.Equal ("LoadLevel LastScreen", Lines [^1]);
  }
}

public class LastScreenTests : Scene
{
  [Fact]
  public void OpeningToursTheCharacterPopsTheRewardAndFallsBackToTheAlternateAd ()
  {
    StaticVariables.CharacterSelect = 2;
    var last = BuildLastScreen ();
    // The camera is narrowed after the build; the later asserts expect the opening to restore size
    // 5 and position (0, 0, -10).
    GameObject.Find ("Main Camera").GetComponent<Camera> ().orthographicSize = 3;
    Assert.Equal ("Advertisement.Initialize YOUR_UNITY_ADS_GAME_ID False", Lines [^1]);
    Host.Run (1.6f);
    // CharacterSelect 2 shows character [1], so the array is indexed by the selection minus one;
    // the popup takes the matching reward sprite.
    Assert.True (last.character [1].activeSelf);
    Assert.Equal ("popup_char_2", SpriteOf ("Popup"));
    Assert.Equal (0.1f, GameObject.Find ("Main Camera").transform.position.x, 3);
    Assert.Equal (2.85f, GameObject.Find ("Main Camera").transform.position.y, 3);
    // The character's first child blinks: it is on at 1.6 s and off 0.3 s later.
    Assert.True (last.character [1].transform.GetChild (0).GetComponent<Image> ().enabled);
    Host.Run (0.3f);
    Assert.False (last.character [1].transform.GetChild (0).GetComponent<Image> ().enabled);
    Host.Run (1.8f);
    Assert.True (GameObject.Find ("BlackBg").GetComponent<Image> ().enabled);
    Host.Run (8.4f);
    Assert.Equal ("(0.0, 0.0, -10.0)", GameObject.Find ("Main Camera").transform.position.ToString ());
    Assert.Equal (5, GameObject.Find ("Main Camera").GetComponent<Camera> ().orthographicSize);
    Assert.Equal (1.2f, Peak ("Popup", 0.8f), 2);
    Assert.Equal (1, GameObject.Find ("Popup").transform.localScale.x);
    Host.Run (0.6f);
    Assert.False (GameObject.Find ("BlackBg").GetComponent<Image> ().enabled);
    Assert.True (GameObject.Find ("OkButton").GetComponent<Image> ().enabled);
    Assert.True (last.particlesEmit.activeSelf);
    // The ad fallback has not run yet. It comes only during the next 3.1 s, after IsReady has
    // reported false.
    Assert.DoesNotContain ("AlternateAdCall.CallInterstitialAd AdFail", Lines);
    Host.Run (3.1f);
    Assert.Contains ("Advertisement.IsReady false", Lines);
    Assert.Contains ("AlternateAdCall.CallInterstitialAd AdFail", Lines);
  }

  [Fact]
  public void OkClearsTheStateAndLoadsSelection ()
  {
    var last = BuildLastScreen ();
    Host.Run (0.1f);
    StaticVariables.smallFatCount = 12;
    last.OkButtonPressed ();
    // The press takes effect within the following 0.1 s run: the count is cleared, the button
    // sound plays and the selection scene loads.
    Host.Run (0.1f);
    Assert.Equal (0, StaticVariables.smallFatCount);
    Assert.Contains ("PlayOneShot buttonSound", Lines);
    Assert.Contains ("LoadLevel SelectionScene", Lines);
  }
}
