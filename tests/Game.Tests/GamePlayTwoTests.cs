/*
 * Covers gameplay 2, which serves both surgeries and the return from gameplay 3. The opening
 * places wounds and helpers for CharacterSelect, fills treated wounds and switches colliders
 * according to the inner-treat flags. The injection, cotton, knife and camera unlock one another
 * in turn through their tags, and the camera step resets gameplay 3 before loading it. Back from
 * gameplay 3, the bandage icon goes onto the wounds. Bandaging the right wound ends the first
 * surgery with GamePlay2b and the second with FinalScene at gamePlayNo 4.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GamePlayTwoTests : Scene
{
  /// <summary>Gameplay 2's objects (GamePlay2b's wounds on the second surgery) in canvas pixels.</summary>
  static void Build ()
  {
    StaticVariables.gamePlayNo = 2;
    MenuBar ();
    Canvas ();
    Obj ("GamePlay").AddComponent<GamePlayScript> ().character = UI ("chracter", 0, 0);
    // Both wounds start unfilled, and the right one's collider stays off until the opening or the
    // bandage step enables it.
    string[] wounds = StaticVariables.FirstSurgeryDone ? new[] { "cutb", "cut3b" } : new[] { "cut", "cut3" };
    UI (wounds [0], -140, -60, 80).GetComponent<Image> ().fillAmount = 0;
    UI (wounds [1], 180, -60, 80).GetComponent<Image> ().fillAmount = 0;
    Named (wounds [1]).GetComponent<BoxCollider2D> ().enabled = false;
    foreach (var name in new[] { "cottonCreamGp2", "cottonCreamGp3", "CircleHint", "Hint", "BlackBg" }) {
      UI (name, 0, 0);
    }
    foreach (var name in new[] { "Bandagee1", "Bandagee2" }) {
      // The bandage strips sit above the screen at zero height; the opening or the bandage step
      // grows them to a y scale of 1.
      UI (name, 0, 500).transform.localScale = new Vector3 (1, 0, 1);
    }
    string[] icons = { "injectionIconGp2", "cottonIconGp2", "knifeIconGp2", "cameraIconGp2" };
    for (int i = 0; i < icons.Length; i++) {
      // The icon slots are x -200, -70, 60 and 190 on row -620; the bandage icon is separate and
      // starts locked.
      UI (icons [i], -200 + 130 * i, -620, tag: i == 0 ? "Untagged" : "NotMove").transform.localScale = new Vector3 (0, 0, 0);
    }
    UI ("bandageIcon", 0, -488, 40, "NotMove").transform.localScale = new Vector3 (0, 0, 0);
    var injection = UI ("movingInjectionGp2", -226, -598);
    UI ("movingInjection2", 0, 0, 40, parent: injection);
    UI ("plunger", 0, -19, parent: injection);
    UI ("injectionFill", 0, 0, parent: injection);
    injection.SetActive (false);
    foreach (var (tool, x, y) in new[] { ("movingCottonGp2", -74f, -523f), ("movingKnifeGp2", 75f, -610f), ("movingCameraGp2", 224f, -611f) }) {
      UI (tool, x, y, 40).GetComponent<Image> ().enabled = false;
    }
    UI ("bowlOuterGp2", 0, 0, 100, parent: UI ("bowlGp2", 697, -206));
    UI ("StarParticles", 0, 0).AddComponent<ParticleSystem> ();
    Obj ("CottonRubbing").AddComponent<AudioSource> ();
    Obj ("InjectionSound").AddComponent<AudioSource> ();
    touch = Obj ("Tools").AddComponent<TouchTools> ();
    touch.movingInjectionGp2 = injection;
    touch.bowlGp2 = Named ("bowlGp2");
    foreach (var name in new[] { wounds [0], wounds [1], "bowlOuterGp2" }) {
      Check (name);
    }
  }

  [Fact]
  public void OpeningPlacesCharacterThreesWoundsRestoresTheTreatedLeftSideAndPopsTheTools ()
  {
    StaticVariables.CharacterSelect = 3;
    StaticVariables.LeftInnerTreatDone = true;
    Build ();
    // Character 3 moves the wounds and helpers away from their built positions. With the left side
    // treated, its wound shows fully filled while the right wound stays empty.
    Host.Run (2);
    Assert.Equal (new Vector2 (-143, -191), At ("cut"));
    Assert.Equal (new Vector2 (183, -186), At ("cut3"));
    Assert.Equal (new Vector2 (-143, -184), At ("cottonCreamGp2"));
    Assert.Equal (new Vector2 (173, 535), At ("Bandagee2"));
    Assert.Equal (new Vector2 (-146, -189), At ("CircleHint"));
    Assert.Equal (1, Named ("cut").GetComponent<Image> ().fillAmount);
    Assert.Equal (0, Named ("cut3").GetComponent<Image> ().fillAmount);
    foreach (var icon in new[] { "injectionIconGp2", "cottonIconGp2", "knifeIconGp2", "cameraIconGp2" }) {
      Assert.Equal (1, Named (icon).transform.localScale.x);
    }
  }

  [Fact]
  public void OpeningWithTheRightSideTreatedMovesTheColliderAndShowsTheFirstBandage ()
  {
    StaticVariables.LeftInnerTreatDone = StaticVariables.RightInnerTreatDone = true;
    Build ();
    Host.Run (0.1f);
    // With both inner sides treated, the left wound's collider is off and the right one's is on,
    // the right wound is filled and the first strip is grown.
    Assert.False (Named ("cut").GetComponent<BoxCollider2D> ().enabled);
    Assert.True (Named ("cut3").GetComponent<BoxCollider2D> ().enabled);
    Assert.Equal (1, Named ("cut3").GetComponent<Image> ().fillAmount);
    Assert.Equal (1, Named ("Bandagee1").transform.localScale.y);
  }

  [Fact]
  public void OpeningOfTheSecondSurgeryUsesTheBWoundsAndBodies ()
  {
    StaticVariables.FirstSurgeryDone = StaticVariables.LeftInnerTreatDone = StaticVariables.RightInnerTreatDone = true;
    Build ();
    Host.Run (0.1f);
    // On the second surgery with both sides treated, the b body sprite shows and the left b wound
    // is hidden with its collider off, while the first strip stays flat.
    Assert.Equal ("char_1b", SpriteOf ("chracter"));
    Assert.Equal (1, Named ("cut3b").GetComponent<Image> ().fillAmount);
    Assert.False (Named ("cutb").GetComponent<Image> ().enabled);
    Assert.False (Named ("cutb").GetComponent<BoxCollider2D> ().enabled);
    Assert.True (Named ("cut3b").GetComponent<BoxCollider2D> ().enabled);
    Assert.Equal (0, Named ("Bandagee1").transform.localScale.y);
    // The second build after Fresh uses character 4 with only the left side treated: the b wounds
    // sit further apart and the body sprite has no b suffix.
    Fresh ();
    StaticVariables.CharacterSelect = 4;
    StaticVariables.LeftInnerTreatDone = true;
    StaticVariables.RightInnerTreatDone = false;
    Build ();
    Host.Run (0.1f);
    Assert.Equal (new Vector2 (-188, -191), At ("cutb"));
    Assert.Equal (new Vector2 (229, -186), At ("cut3b"));
    Assert.Equal (1, Named ("cutb").GetComponent<Image> ().fillAmount);
    Assert.Equal ("char_4", SpriteOf ("chracter"));
  }

  [Fact]
  public void InjectionOnTheWoundGoesInOnceThenTheCottonUnlocks ()
  {
    Build ();
    Host.Run (1.5f);
    touch.BeginDrag (Rect ("injectionIconGp2"));
    // Starting the injection drag switches the hint to its first sprite.
    Assert.Equal ("1a", SpriteOf ("Hint"));
    DragTo ("injectionIconGp2", -140, -60);
    touch.EndDrag (Rect ("injectionIconGp2"));
    // A release over the left wound sets the first injection flag but not the second.
    Assert.True (StaticVariables.movingInjectionBoolGp2);
    Assert.False (StaticVariables.movingInjectionBool2Gp2);
    Host.Run (1);
    // After 1 s the injection is tilted to about 334.7 degrees; once it is set on the wound, its
    // TweenPosition is gone within one 0.1 s run.
    Assert.Equal (334.7f, Named ("movingInjectionGp2").transform.localRotation.eulerAngles.z, 2);
    Named ("movingInjectionGp2").transform.localPosition = new Vector3 (-140, -60);
    Host.Run (0.1f);
    Assert.Null (Named ("movingInjectionGp2").GetComponent<TweenPosition> ());
    for (int step = 0; step < 12; step++) {
      touch.injectionFillingDragGp2 (Rect ("plunger"));
    }
    // Twelve plunger drags take the plunger from -19 to -69, as in gameplay 1. 1.2 s later the
    // injection is inactive and the stars play beside the wound.
    Assert.Equal (-69, At ("plunger").y);
    Host.Run (1.2f);
    Assert.False (Named ("movingInjectionGp2").activeSelf);
    Assert.Equal (new Vector2 (-146, -62), At ("StarParticles"));
    Assert.True (Named ("StarParticles").GetComponent<ParticleSystem> ().isPlaying);
    Assert.Equal ("NotMove", Named ("injectionIconGp2").tag);
    Assert.Equal ("Untagged", Named ("cottonIconGp2").tag);
  }

  [Fact]
  public void CottonDippedAndRubbedOnTheWoundShowsTheHintAndUnlocksTheKnife ()
  {
    Build ();
    Named ("cottonIconGp2").tag = "Untagged";
    Host.Run (1.5f);
    touch.BeginDrag (Rect ("cottonIconGp2"));
    // The bowl gets 0.2 s to slide in before the cotton is dragged onto it at (166, -206).
    Host.Run (0.2f);
    DragTo ("cottonIconGp2", 166, -206);
    touch.EndDrag (Rect ("cottonIconGp2"));
    Host.Run (1.3f);
    // In this scene the dip marks the cotton blue and gives it the medicine sprite.
    Assert.True (StaticVariables.isBlueCottonGp2);
    Assert.Equal ("cotton_medicine", SpriteOf ("movingCottonGp2"));
    // 21 passes over the left wound lock the cotton icon; 1.2 s later the cotton is home and the
    // circle hint shows.
    for (int rub = 0; rub < 21; rub++) {
      DragTo ("movingCottonGp2", -140, -60);
      DragTo ("movingCottonGp2", 0, -400);
    }
    Assert.Equal ("NotMove", Named ("cottonIconGp2").tag);
    Host.Run (1.2f);
    Assert.Equal (new Vector2 (-74, -523), At ("movingCottonGp2"));
    Assert.False (Named ("movingCottonGp2").GetComponent<Image> ().enabled);
    Assert.True (Named ("CircleHint").GetComponent<Image> ().enabled);
    Assert.Equal ("Untagged", Named ("knifeIconGp2").tag);
  }

  [Fact]
  public void KnifeCutsOnlyWhileLandedAndMovingDownThenUnlocksTheCamera ()
  {
    Build ();
    Named ("knifeIconGp2").tag = "Untagged";
    Host.Run (1.5f);
    var cut = Named ("cut").GetComponent<Image> ();
    // Before the knife has landed, a downward pointer move does not cut, so the fill stays 0.
    Point (0, 0);
    touch.MarkerDrag (Rect ("movingKnifeGp2"));
    Point (0, -10);
    touch.MarkerDrag (Rect ("movingKnifeGp2"));
    Assert.Equal (0, cut.fillAmount);
    touch.BeginDrag (Rect ("knifeIconGp2"));
    DragTo ("knifeIconGp2", -140, -60);
    touch.EndDrag (Rect ("knifeIconGp2"));
    Assert.True (StaticVariables.knifeCollideWithCut);
    // Landing on the wound sets knifeCollideWithCut and parks the knife at (-136, 40).
    Assert.Equal (new Vector2 (-136, 40), At ("movingKnifeGp2"));
    // An upward move, from 0 to 100, does not cut either.
    Point (0, 100);
    touch.MarkerDrag (Rect ("movingKnifeGp2"));
    Assert.Equal (0, cut.fillAmount);
    int steps = 0;
    // Each step moves the pointer down by 2. The wound is full after 77 steps, the last at y -54,
    // and the knife ends at 40 - 3 × 77 = -191.
    for (float y = 98; cut.fillAmount < 1; y -= 2, steps++) {
      Point (0, y);
      touch.MarkerDrag (Rect ("movingKnifeGp2"));
    }
    Assert.Equal (77, steps);
    Assert.Equal (40 - 3 * 77, At ("movingKnifeGp2").y, 3);
    // One more downward step after the fill locks the knife and unlocks the camera.
    Point (0, -200);
    touch.MarkerDrag (Rect ("movingKnifeGp2"));
    Assert.Equal ("NotMove", Named ("movingKnifeGp2").tag);
    Assert.Equal ("Untagged", Named ("cameraIconGp2").tag);
    // A further drag after the lock logs nothing more, leaving one log line for the knife; 0.4 s
    // later the knife is home with its done sprite.
    Point (0, -210);
    touch.MarkerDrag (Rect ("movingKnifeGp2"));
    Host.Run (0.4f);
    Assert.Equal (1, Count ("obj : movingKnifeGp2"));
    Assert.Equal (new Vector2 (75, -610), At ("movingKnifeGp2"));
    Assert.Equal ("knife_button", SpriteOf ("knifeIconGp2"));
  }

  [Fact]
  public void CameraOnTheWoundResetsGamePlayThreeAndClosesTheFade ()
  {
    Build ();
    Named ("cameraIconGp2").tag = "Untagged";
    StaticVariables.fatDone1 = true;
    StaticVariables.redDirt2Alpha = 0.2f;
    StaticVariables.smallFatCount = 12;
    Host.Run (1.5f);
    touch.BeginDrag (Rect ("cameraIconGp2"));
    DragTo ("cameraIconGp2", -140, -60);
    // The camera snaps onto the wound at (-110, -221) without an EndDrag call.
    Assert.Equal (new Vector2 (-110, -221), At ("movingCameraGp2"));
    // 4.1 s later gamePlayNo is 3, gameplay 3's patch flag, dirt alpha and blob count are reset,
    // and the fade has closed once; Scene3Load is then called by hand.
    Host.Run (4.1f);
    Assert.Equal (3, StaticVariables.gamePlayNo);
    Assert.False (StaticVariables.fatDone1);
    Assert.Equal (1, StaticVariables.redDirt2Alpha);
    Assert.Equal (0, StaticVariables.smallFatCount);
    Assert.Equal (1, Count ("EasyTween Fade closed"));
    Named ("cut").GetComponent<CollisionCheck> ().Scene3Load ();
    Assert.Equal ("LoadLevel GamePlay3", Lines [^1]);
  }

  /// <summary>Back from gameplay 3, as its dropper leaves the state, the bandage icon pops in.</summary>
  void BandageOn (float x, float y)
  {
    StaticVariables.LeftInnerTreatDone = true;
    StaticVariables.BandageButtonAnim = StaticVariables.buttonsAnimGp2 = true;
    Build ();
    Named ("bandageIcon").tag = "Untagged";
    // This one second lets the flagged animation pop the bandage icon to full size.
    Host.Run (1);
    Assert.Equal (1, Named ("bandageIcon").transform.localScale.x);
    touch.BeginDrag (Rect ("bandageIcon"));
    DragTo ("bandageIcon", x, y);
    touch.EndDrag (Rect ("bandageIcon"));
    Assert.Equal ("NotMove", Named ("bandageIcon").tag);
  }

  [Fact]
  public void BandageOnTheLeftWoundUnrollsThenMovesToTheRightWound ()
  {
    BandageOn (-140, -60);
    // The release on the left wound marks the left cut treated and parks the icon at (-130, 41),
    // re-anchored to the centre.
    Assert.True (StaticVariables.LeftCutTreatDone);
    Assert.Equal (new Vector2 (-130, 41), At ("bandageIcon"));
    Assert.Equal (new Vector2 (0.5f, 0.5f), Rect ("bandageIcon").anchorMin);
    Host.Run (2);
    // 2 s later the icon has turned to -460.7 degrees and dropped to y -180, while the first strip
    // has grown to full height.
    Assert.Equal (-460.7f, Named ("bandageIcon").transform.localRotation.eulerAngles.z, 2);
    Assert.Equal (1, Named ("Bandagee1").transform.localScale.y);
    Assert.Equal (-180, At ("bandageIcon").y, 3);
    Host.Run (1.1f);
    // After 1.1 s more the icon is straightened at (0, 103), with its bottom-centre anchor back.
    Assert.Equal (new Vector2 (0, 103), At ("bandageIcon"));
    Assert.Equal (new Vector2 (0.5f, 0), Rect ("bandageIcon").anchorMax);
    Assert.Equal (0, Named ("bandageIcon").transform.localRotation.eulerAngles.z);
    Host.Run (3.7f);
    // After 3.7 s more the icon is hidden with its collider on again. The colliders have switched
    // from the left wound to the right one, the circle hint marks the right wound and the knife
    // icon is visible.
    Assert.Equal (0, Named ("bandageIcon").transform.localScale.x);
    Assert.True (Named ("bandageIcon").GetComponent<BoxCollider2D> ().enabled);
    Assert.False (Named ("cut").GetComponent<BoxCollider2D> ().enabled);
    Assert.True (Named ("cut3").GetComponent<BoxCollider2D> ().enabled);
    Assert.Equal (new Vector2 (177, -66), At ("CircleHint"));
    Assert.True (Named ("CircleHint").GetComponent<Image> ().enabled);
    Assert.Equal (1, Named ("knifeIconGp2").transform.localScale.x);
  }

  [Fact]
  public void BandageOfCharacterThreesLeftWoundGoesHomeFromWhereTheStripEnded ()
  {
    StaticVariables.CharacterSelect = 3;
    BandageOn (-143, -191);
    Host.Run (1.95f);
    // For character 3 the strip ends at y -330.
    Assert.Equal (-330, At ("bandageIcon").y, 3);
    float highest = float.MinValue, lowest = float.MaxValue;
    // Over the next 54 frames, 0.9 s at 60 per second, the icon never rises above -330 and falls
    // to between -488 and -470, so it heads home from where the strip ended.
    for (int frame = 0; frame < 54; frame++) {
      Host.Run (1 / 60f);
      highest = System.Math.Max (highest, At ("bandageIcon").y);
      lowest = System.Math.Min (lowest, At ("bandageIcon").y);
    }
    Assert.Equal (-330, highest, 3);
    Assert.InRange (lowest, -488, -470);
  }

  [Theory]
  [InlineData (1, 180, -60)]
  [InlineData (3, 183, -186)]
  public void BandageOnTheFirstSurgerysRightWoundUnrollsWhereItWasPlaced (int character, float x, float y)
  {
    StaticVariables.CharacterSelect = character;
    StaticVariables.RightInnerTreatDone = true;
    BandageOn (x, y);
    // For both characters the icon is placed at x 173 and never moves right of it during 3 s of
    // frames.
    float placed = At ("bandageIcon").x, highest = placed;
    for (int frame = 0; frame < 180; frame++) {
      Host.Run (1 / 60f);
      highest = System.Math.Max (highest, At ("bandageIcon").x);
    }
    Assert.Equal (173, placed);
    Assert.Equal (173, highest);
  }

  [Fact]
  public void BandageOnBothSidesOfTheFirstSurgeryLoadsTheSecond ()
  {
    StaticVariables.RightInnerTreatDone = true;
    BandageOn (180, -60);
    Assert.True (StaticVariables.RightCutTreatDone);
    // 7 s after the right wound is bandaged on the first surgery, FirstSurgeryDone is set, the
    // left inner flag is cleared, gamePlayNo stays 2 and GamePlay2b loads.
    Host.Run (7);
    Assert.True (StaticVariables.FirstSurgeryDone);
    Assert.False (StaticVariables.LeftInnerTreatDone);
    Assert.Equal (2, StaticVariables.gamePlayNo);
    Assert.Equal ("LoadLevel GamePlay2b", Lines [^1]);
  }

  [Fact]
  public void BandageOnBothSidesOfTheSecondSurgeryLoadsTheFinalScene ()
  {
    StaticVariables.FirstSurgeryDone = StaticVariables.RightInnerTreatDone = true;
    BandageOn (180, -60);
    // On the second surgery the same ending sets gamePlayNo to 4 and loads FinalScene.
    Host.Run (7);
    Assert.Equal (4, StaticVariables.gamePlayNo);
    Assert.Equal ("LoadLevel FinalScene", Lines [^1]);
  }
}
