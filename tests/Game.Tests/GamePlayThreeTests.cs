/*
 * Plays gameplay 3's three tools in order. The laser fades the two fat patches, the vacuum
 * collects twelve blobs, and the dropper cleans three dirt spots in steps of 0.2 alpha. Cleaning
 * the dirt on the first surgery marks the left inner side treated, sets gamePlayNo back to 2 and
 * closes the fade. On the second surgery it marks the right side instead and loads GamePlay2b.
 * Press and Drip give the dropper tests a repeatable press rhythm.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GamePlayThreeTests : Scene
{
  /// <summary>Gameplay 3's objects in canvas pixels: two fat patches, twelve blobs, three dirt spots.</summary>
  static void Build ()
  {
    StaticVariables.gamePlayNo = 3;
    MenuBar ();
    Canvas ();
    UI ("fatCollider1", 0, 0, 80, parent: UI ("fat1", -150, 150));
    UI ("fatCollider2", 0, 0, 80, parent: UI ("fat2", 150, 150));
    for (int i = 1; i <= 12; i++) {
      // The blobs lie in one row, 50 apart: smallFat1 at x -275 through smallFat12 at x 275.
      UI ("smallFat" + i, -275 + 50 * (i - 1), -150, 30);
    }
    for (int i = 1; i <= 3; i++) {
      // Dirt spots and random fats are created at the origin and placed by the scene; redDirt2
      // goes to RedDirt2Point4 when RandomValue is 4.
      UI ("redDirt" + i, 0, 0, 60);
      UI ("RandomFat" + i, 0, 0);
    }
    Obj ("GamePlay").AddComponent<GamePlayScript> ().character = UI ("character", 0, 0);
    string[] icons = { "laserIcon", "vaccumIcon", "dropperIcon" };
    for (int i = 0; i < icons.Length; i++) {
      // The icon slots are x -200, 0 and 200, and only the laser starts unlocked.
      UI (icons [i], -200 + 200 * i, -620, tag: i == 0 ? "Untagged" : "NotMove").transform.localScale = new Vector3 (0, 0, 0);
    }
    foreach (var (tool, x, y) in new[] { ("movingLaser", -324f, -588f), ("movingDropper", 199.5f, -525f), ("movingVaccum", -9.8f, -651f) }) {
      UI (tool, x, y, 30).GetComponent<Image> ().enabled = false;
    }
    UI ("drop", -8.1f, -143.5f).GetComponent<Image> ().enabled = false;
    UI ("Hint", 0, 500);
    UI ("StarParticles", 0, 0).AddComponent<ParticleSystem> ();
    Obj ("LazerSound").AddComponent<AudioSource> ();
    touch = Obj ("Tools").AddComponent<TouchTools> ();
    foreach (var name in new[] { "fatCollider1", "fatCollider2", "redDirt1", "redDirt2", "redDirt3" }) {
      Check (name);
    }
    for (int i = 1; i <= 12; i++) {
      Check ("smallFat" + i);
    }
  }

  [Fact]
  public void LaserFadesBothPatchesThenUnlocksTheVacuum ()
  {
    Build ();
    Host.Run (1.5f);
    Assert.Equal (1, Named ("dropperIcon").transform.localScale.x);
    touch.BeginDrag (Rect ("laserIcon"));
    DragTo ("laserIcon", 100, -400);
    // The laser faces its drag direction: moving right from the icon flips its x scale to -1, and
    // moving back left restores 1.
    Assert.Equal (-1, Named ("movingLaser").transform.localScale.x);
    DragTo ("laserIcon", 50, -400);
    Assert.Equal (1, Named ("movingLaser").transform.localScale.x);
    DragTo ("laserIcon", -150, 150);
    Host.Run (1);
    // After 1 s on the first patch, its opacity is 61 steps of 0.005 below full: 1 - 0.305 =
    // 0.695.
    Assert.Equal (1 - 0.005f * 61, StaticVariables.fatOpacity1, 3);
    Assert.True (Named ("LazerSound").GetComponent<AudioSource> ().isPlaying);
    Host.Run (2.4f);
    Assert.True (StaticVariables.fatDone1);
    // Once faded, the patch is done, its collider is removed and the stars show at (225, 67); the
    // laser stays unlocked for the second patch.
    Assert.Null (Named ("fatCollider1").GetComponent<BoxCollider2D> ());
    Assert.Equal (new Vector2 (225, 67), At ("StarParticles"));
    Assert.Equal ("Untagged", Named ("laserIcon").tag);
    DragTo ("laserIcon", 150, 150);
    Host.Run (3.4f);
    Assert.True (StaticVariables.fatDone2);
    Assert.Equal ("NotMove", Named ("laserIcon").tag);
    Assert.False (Named ("LazerSound").GetComponent<AudioSource> ().isPlaying);
    Host.Run (1);
    Assert.Equal (new Vector2 (-324, -588), At ("movingLaser"));
    Assert.Equal ("laser_button", SpriteOf ("laserIcon"));
    Assert.Equal ("Untagged", Named ("vaccumIcon").tag);
  }

  [Fact]
  public void VacuumCountsEachBlobOnceAndAtTwelveUnlocksTheDropper ()
  {
    Build ();
    Named ("vaccumIcon").tag = "Untagged";
    Host.Run (1.5f);
    touch.BeginDrag (Rect ("vaccumIcon"));
    for (int i = 1; i <= 11; i++) {
      // Each blob is visited once, with a move away between visits. The final visit returns to
      // smallFat1, which adds nothing, so the count stays at 11.
      DragTo ("vaccumIcon", -275 + 50 * (i - 1), -150);
      DragTo ("vaccumIcon", 0, -400);
    }
    DragTo ("vaccumIcon", -275, -150);
    Assert.Equal (11, StaticVariables.smallFatCount);
    Host.Run (1.1f);
    // 1.1 s after its visit, a collected blob has shrunk to zero, while the uncollected smallFat12
    // is untouched.
    Assert.Equal (0, Named ("smallFat1").transform.localScale.x);
    Assert.Equal (1, Named ("smallFat12").transform.localScale.x);
    // smallFat12 at x 275 is the twelfth blob; the click count shows one sound per counted blob
    // and none for the repeat.
    DragTo ("vaccumIcon", 275, -150);
    Assert.Equal (12, StaticVariables.smallFatCount);
    Assert.Equal (12, Count ("PlayOneShot click"));
    Host.Run (4.2f);
    Assert.Equal (new Vector2 (-9.8f, -651), At ("movingVaccum"));
    Assert.Equal ("vaccum_button", SpriteOf ("vaccumIcon"));
    Assert.Equal ("Untagged", Named ("dropperIcon").tag);
  }

  /// <summary>The dropper's pointer-down event, wired to a CollisionCheck of the scene.</summary>
  static void Press ()
  {
    Named ("redDirt1").GetComponent<CollisionCheck> ().dropperPointerDown (Rect ("movingDropper"));
  }

  /// <summary>Lands the dropper on a spot and presses it until it goes home.</summary>
  void Drip (int spot, int presses)
  {
    touch.BeginDrag (Rect ("dropperIcon"));
    DragTo ("dropperIcon", At ("redDirt" + spot).x, At ("redDirt" + spot).y);
    touch.EndDrag (Rect ("dropperIcon"));
    // The 0.4 s between presses re-arms the dropper, since two presses with no wait count only
    // once; the final 1.1 s lets the dropper return home.
    for (int press = 0; press < presses; press++) {
      Press ();
      Host.Run (0.4f);
    }
    Host.Run (1.1f);
  }

  [Fact]
  public void DropperTakesOneStepPerArmedPressAndThreeCleanSpotsTreatTheLeftSide ()
  {
    StaticVariables.RandomValue = 4;
    Build ();
    Named ("dropperIcon").tag = "Untagged";
    Host.Run (1.5f);
    // A press before the dropper has landed shows no drop and plays no sound.
    Press ();
    Host.Run (0.4f);
    Assert.False (Named ("drop").GetComponent<Image> ().enabled);
    Assert.DoesNotContain ("PlayOneShot dropperSound", Lines);
    touch.BeginDrag (Rect ("dropperIcon"));
    Assert.Equal (StaticVariables.RedDirt2Point4, At ("redDirt2"));
    DragTo ("dropperIcon", -21, -82);
    Assert.Equal (new Vector2 (-121, 83), At ("movingDropper"));
    Assert.True (StaticVariables.dropperCollide);
    // These two presses come back to back. The drop appears, but after 0.4 s redDirt2 has lost
    // only one 0.2 step, down to 0.8, and the sound has played once.
    Press ();
    Press ();
    Assert.True (Named ("drop").GetComponent<Image> ().enabled);
    Host.Run (0.4f);
    Assert.Equal (0.8f, StaticVariables.redDirt2Alpha, 3);
    Assert.False (Named ("drop").GetComponent<Image> ().enabled);
    // After each step the drop is hidden and returned to its start position.
    Assert.Equal (new Vector2 (-8.1f, -143.5f), At ("drop"));
    Assert.Equal (1, Count ("PlayOneShot dropperSound"));
    touch.EndDrag (Rect ("dropperIcon"));
    // Three more spaced presses bring the spot to 0.2 while dropperCollide stays true; the fifth
    // step reaches about 0 and clears the flag.
    for (int press = 0; press < 3; press++) {
      Press ();
      Host.Run (0.4f);
    }
    Assert.True (StaticVariables.dropperCollide);
    Press ();
    Host.Run (0.4f);
    Assert.InRange (StaticVariables.redDirt2Alpha, -0.01f, 0.01f);
    Assert.False (StaticVariables.dropperCollide);
    Host.Run (1.1f);
    // The dropper goes home but stays unlocked for the other two spots.
    Assert.Equal (new Vector2 (199.5f, -525), At ("movingDropper"));
    Assert.Equal ("Untagged", Named ("dropperIcon").tag);
    Drip (1, 5);
    Drip (3, 5);
    Host.Run (2.5f);
    // With all three spots clean on the first surgery, the left side is treated, gamePlayNo is
    // back to 2 and the bandage animation is flagged; the fade closes once a second later.
    Assert.True (StaticVariables.LeftInnerTreatDone);
    Assert.False (StaticVariables.RightInnerTreatDone);
    Assert.Equal (2, StaticVariables.gamePlayNo);
    Assert.True (StaticVariables.BandageButtonAnim);
    Host.Run (1);
    Assert.Equal (1, Count ("EasyTween Fade closed"));
  }

  [Fact]
  public void TheSecondSurgerysLastSpotTreatsTheRightSideAndLoadsGamePlayTwoB ()
  {
    StaticVariables.FirstSurgeryDone = StaticVariables.LeftInnerTreatDone = true;
    // Spots 2 and 3 start at 0.2 alpha, and five presses on spot 1 are enough to finish this
    // scene.
    StaticVariables.redDirt2Alpha = StaticVariables.redDirt3Alpha = 0.2f;
    Build ();
    Named ("dropperIcon").tag = "Untagged";
    Host.Run (1.5f);
    Drip (1, 5);
    Host.Run (2.5f);
    Assert.True (StaticVariables.RightInnerTreatDone);
    Assert.Equal ("LoadLevel GamePlay2b", Lines [^1]);
  }
}
