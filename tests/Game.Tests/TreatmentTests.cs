/*
 * Checks what GamePlayScript sets up for gamePlayNo 1 to 4 and for any other number. It also
 * checks GamePlay1Script's breathing frames and SkeletonPositionFix. Each setup test builds the
 * treatment scene with a character chosen in StaticVariables, runs the host, and reads sprite
 * names, image states and anchored positions.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class TreatmentSetupTests : Scene
{
  [Fact]
  public void GamePlayOneDressesTheCharacterAndBlinks ()
  {
    StaticVariables.CharacterSelect = 2;
    var script = BuildTreatment (1);
    Host.Run (1.1f);
    Assert.Equal (1, Count ("EasyTween Fade opened"));
    Assert.Equal ("normal", SpriteOf ("character"));
    // The eyes image, the character's first child, gets the closed-eye sprite. The image is on at
    // 1.6 s and off again at 1.9 s.
    Assert.Equal ("eyeclose", script.character.transform.GetChild (0).GetComponent<Image> ().sprite.name);
    Assert.Equal ("xray_machine_char_2", SpriteOf ("skeleton"));
    Assert.Equal ("cotton_medicine_char_2", SpriteOf ("cottonMedicine"));
    Host.Run (0.5f);
    Assert.True (script.character.transform.GetChild (0).GetComponent<Image> ().enabled);
    Host.Run (0.3f);
    Assert.False (script.character.transform.GetChild (0).GetComponent<Image> ().enabled);
  }

  [Fact]
  public void GamePlayTwoShowsTheBodyBeforeAndAfterTheFirstSurgery ()
  {
    StaticVariables.CharacterSelect = 3;
    BuildTreatment (2);
    Host.Run (0.1f);
    Assert.Equal ("character_3", SpriteOf ("character"));
    // Fresh clears the world but not StaticVariables, so the second build keeps character 3 and
    // differs only in FirstSurgeryDone.
    Fresh ();
    StaticVariables.FirstSurgeryDone = true;
    BuildTreatment (2);
    Host.Run (0.1f);
    Assert.Equal ("char_3", SpriteOf ("character"));
  }

  [Fact]
  public void GamePlayThreePlacesTheSpotsAtTheNextLayoutOnEachVisit ()
  {
    // The four layouts, in order, for the first fat spot and the third dirt spot.
    Vector2[] fat1 = { StaticVariables.randomFat1Point1, StaticVariables.randomFat1Point2, StaticVariables.randomFat1Point3, StaticVariables.randomFat1Point4 };
    Vector2[] dirt3 = { StaticVariables.RedDirt3Point1, StaticVariables.RedDirt3Point2, StaticVariables.RedDirt3Point3, StaticVariables.RedDirt3Point4 };
    for (int visit = 0; visit < 5; visit++) {
      Fresh ();
      BuildTreatment (3);
      Host.Run (0.1f);
      Assert.Equal (fat1 [visit % 4], Rect ("RandomFat1").anchoredPosition);
      Assert.Equal (dirt3 [visit % 4], Rect ("redDirt3").anchoredPosition);
      // RandomValue moves on after each visit and wraps past 4 to 1. Visit 0 leaves 2, visit 3
      // gives 5, which is over 4, so 1, and visit 4 leaves 2 again. The layouts therefore repeat
      // every four visits.
      Assert.Equal (visit % 4 + 2 > 4 ? 1 : visit % 4 + 2, StaticVariables.RandomValue);
    }
  }

  [Fact]
  public void GamePlayFourGivesTheFinalSpritesAndBlinks ()
  {
    StaticVariables.CharacterSelect = 4;
    var script = BuildTreatment (4);
    Host.Run (1.6f);
    Assert.Equal ("normal", SpriteOf ("character"));
    Assert.Equal ("smile", script.character.transform.GetChild (1).GetComponent<Image> ().sprite.name);
    Assert.True (script.character.transform.GetChild (0).GetComponent<Image> ().enabled);
  }

  [Fact]
  public void AnyOtherNumberSetsUpOnlyTheMusic ()
  {
    // Number 5 sets no sprites and opens no fade, yet the music still plays.
    BuildTreatment (5);
    Host.Run (2);
    Assert.Null (SpriteOf ("character"));
    Assert.Null (SpriteOf ("skeleton"));
    Assert.DoesNotContain ("EasyTween Fade opened", Lines);
    Assert.True (GameObject.Find ("BackgroundMusic").GetComponent<AudioSource> ().isPlaying);
  }

  [Fact]
  public void BreathingRunsThroughTheTwelveFrames ()
  {
    StaticVariables.CharacterSelect = 2;
    var breathing = Obj ("Breathing").AddComponent<GamePlay1Script> ();
    breathing.character = Obj ("character").With<Image> ();
    var seen = new System.Collections.Generic.List<string> ();
    // 180 frames is 3 s at 60 fps, and only changes of sprite are recorded. A cycle that restarted
    // within that time would add a thirteenth entry and fail the check.
    for (int frame = 0; frame < 180; frame++) {
      Host.Run (1 / 60f);
      string sprite = SpriteOf ("character");
      if (sprite != null && (seen.Count == 0 || seen [^1] != sprite)) {
        seen.Add (sprite);
      }
    }
    Assert.Equal (System.Linq.Enumerable.Range (1, 12).Select (n => "char_2_" + n), seen);
  }

  [Fact]
  public void SkeletonIsPinnedAfterLateUpdate ()
  {
    var parent = Obj ("xray");
    parent.transform.position = new Vector3 (3, 4, 0);
    var skeleton = Obj ("skeleton", parent).With<SkeletonPositionFix> ();
    var tween = skeleton.AddComponent<TweenPosition> ();
    // The tween pulls toward (50, 50, 0) and the parent sits at (3, 4, 0). Even so, after
    // LateUpdate the skeleton's world position ends at the fixed value checked below.
    tween.to = new Vector3 (50, 50, 0);
    Host.Run (0.5f);
    Assert.Equal ("(-0.1, -2.0, 10.0)", skeleton.transform.position.ToString ());
  }
}
