/*
 * Walks through gameplay 1's examination step by step: the bed and icon opening, the
 * drag-and-return behaviour shared by the tools, then blood pressure, stethoscope, thermometer,
 * X-ray, injection and cotton. Every icon except the blood pressure one starts locked by the
 * NotMove tag, and each of the first five tools unlocks the next icon when its step ends. The
 * thermometer closes the first round by hiding the first icons and popping in the X-ray and cotton
 * icons. The cotton rub closes the fade, and Scene2Load then sets gamePlayNo to 2 and loads
 * GamePlay2. Most tests unlock their own icon by hand on a fresh Build.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GamePlayOneTests : Scene
{
  /// <summary>Gameplay 1's objects under the names its scripts find, laid out in canvas pixels.</summary>
  void Build ()
  {
    MenuBar ();
    Canvas ();
    var character = UI ("character", 0, 0);
    character.AddComponent<BoxCollider2D> ().size = new Vector2 (200, 300);
    UI ("eyes", 0, 0, parent: character).GetComponent<Image> ().enabled = false;
    UI ("skeleton", 0, -350);
    UI ("cottonMedicine", 0, 0);
    UI ("cottonCreamGp1", 0, -100);
    var bed = Obj ("bed").AddComponent<TweenPosition> ();
    bed.enabled = false;
    // The bed starts at its from position, y -1000, with the tween disabled; the opening slides it
    // up to y -300.
    bed.from = bed.transform.localPosition = new Vector3 (0, -1000);
    bed.to = new Vector3 (0, -300);
    string[] icons = { "BpIcon", "SthethIcon", "ThermometerIcon", "xrayIcon", "injectionIcon", "cottonIcon" };
    // The x slots pair with the icons by index. All icons sit on row y -620 at zero scale, and
    // only the first is untagged.
    float[] slots = { -202, -30, 200, -210, 14, 210 };
    for (int i = 0; i < icons.Length; i++) {
      UI (icons [i], slots [i], -620, tag: i == 0 ? "Untagged" : "NotMove").transform.localScale = new Vector3 (0, 0, 0);
    }
    // These are the tools' home positions: at the end of each step the tests expect the tool back
    // here with its image hidden.
    foreach (var (tool, x, y) in new[] { ("movingBpTool", -202f, -496f), ("movingSthethTool", -30f, -506f), ("movingThermometer", 200f, -487f) }) {
      var moving = UI (tool, x, y, 60);
      moving.GetComponent<Image> ().enabled = false;
      moving.GetComponent<BoxCollider2D> ().enabled = false;
    }
    // inMouth is shown in place of the thermometer image while the thermometer is in the mouth.
    UI ("inMouth", 0, 0, parent: Named ("movingThermometer")).GetComponent<Image> ().enabled = false;
    UI ("movingXray", -210, -527, 60).GetComponent<Image> ().enabled = false;
    var injection = UI ("movingInjection", 14, -559);
    // The injection tree starts inactive and BeginDrag activates it; the plunger's y of -19 is the
    // start that the fill drags push down.
    UI ("movingInjection2", 0, 0, 40, parent: injection);
    UI ("plunger", 0, -19, parent: injection);
    UI ("injectionFill", 0, 0, parent: injection);
    injection.SetActive (false);
    UI ("movingCotton", 210, -521, 40).GetComponent<Image> ().enabled = false;
    var arrow = UI ("ArrowHint", 0, 0).AddComponent<TweenPosition> ();
    arrow.enabled = false;
    UI ("Hint", 0, 500);
    UI ("CircleHint", 0, 0);
    Obj ("BPText").AddComponent<Text> ().enabled = false;
    UI ("BpCollider", -250, 300, 80);
    UI ("SthethCollider", 250, 300, 80);
    UI ("ThermCollider", 0, 450, 80);
    Tween ("SthethoscopeMachine", new Vector3 (600, 0), new Vector3 (300, 0));
    foreach (var part in new[] { "screen", "trace", "heart" }) {
      UI (part, 0, 0, parent: Named ("SthethoscopeMachine"));
    }
    Tween ("thermometerBack", new Vector3 (600, 200), new Vector3 (300, 200));
    var bar = UI ("thermometerBar", 300, 200).AddComponent<TweenScale> ();
    bar.enabled = false;
    // The bar tween runs from zero height to 0.7, the full reading the thermometer test expects.
    bar.from = new Vector3 (1, 0, 1);
    bar.to = new Vector3 (1, 0.7f, 1);
    Tween ("XrayDisplay", new Vector3 (0, 900), new Vector3 (0, 500));
    UI ("XrayCollider1", -150, 200, 60);
    UI ("XrayCollider2", 150, 200, 60);
    UI ("XrayCollider3", -150, -200, 60);
    UI ("XrayCollider4", 150, -200, 60);
    UI ("StarParticles", 0, 0).AddComponent<ParticleSystem> ();
    // The bowl starts off screen at x 697, and the cotton drag slides it in to x 166.
    UI ("cottonBowlOuter", 0, 0, 100, parent: UI ("cottonBowlGp1", 697, -206));
    Obj ("CottonRubbing").AddComponent<AudioSource> ();
    Obj ("InjectionSound").AddComponent<AudioSource> ();
    touch = Obj ("Tools").AddComponent<TouchTools> ();
    // TouchTools receives the injection and the bowl through these fields.
    touch.movingInjectionGp1 = injection;
    touch.bowl = Named ("cottonBowlGp1");
    Obj ("GamePlay").AddComponent<GamePlayScript> ().character = character;
    foreach (var name in new[] { "BpCollider", "SthethCollider", "ThermCollider", "XrayCollider1", "XrayCollider2", "XrayCollider3", "XrayCollider4", "character", "cottonBowlOuter" }) {
      Check (name);
    }
  }

  [Fact]
  public void OpeningPlaysTheBedAndPopsTheFirstIconsIn ()
  {
    Build ();
    // At 0.9 s the bed has not moved yet, but the first icon is already full size. The thermometer
    // icon pops in during the next 0.5 s, overshooting to 1.2.
    Host.Run (0.9f);
    Assert.Equal (-1000, Named ("bed").transform.localPosition.y);
    Assert.Equal (1, Named ("BpIcon").transform.localScale.x);
    Assert.Equal (1.2f, Peak ("ThermometerIcon", 0.5f), 2);
    Host.Run (1.4f);
    Assert.Equal (-300, Named ("bed").transform.localPosition.y, 3);
    Assert.Equal (1, Named ("ThermometerIcon").transform.localScale.x);
    // The second-round icons stay at zero until the thermometer step ends.
    Assert.Equal (0, Named ("xrayIcon").transform.localScale.x);
  }

  [Fact]
  public void ADraggedToolFollowsThePointerAndGoesHomeWhileALockedOneOnlyBounces ()
  {
    Build ();
    Host.Run (1.5f);
    // Starting a drag on an unlocked icon blanks the icon and shows its moving tool.
    touch.BeginDrag (Rect ("BpIcon"));
    Assert.Equal ("empty_button", SpriteOf ("BpIcon"));
    Assert.True (Named ("movingBpTool").GetComponent<Image> ().enabled);
    DragTo ("BpIcon", 100, -300);
    Assert.Equal (new Vector2 (100, -300), At ("movingBpTool"));
    touch.EndDrag (Rect ("BpIcon"));
    // After a release away from any target, the tool is still visible 0.2 s later while the icon
    // bounces to 1.2. By the end of the bounce the tool is home and hidden, and the icon shows its
    // tool sprite again.
    Host.Run (0.2f);
    Assert.True (Named ("movingBpTool").GetComponent<Image> ().enabled);
    Assert.Equal (1.2f, Peak ("BpIcon", 0.3f), 2);
    Assert.Equal (new Vector2 (-202, -496), At ("movingBpTool"));
    Assert.False (Named ("movingBpTool").GetComponent<Image> ().enabled);
    Assert.Equal ("bp_button", SpriteOf ("BpIcon"));
    Host.Run (0.3f);
    touch.BeginDrag (Rect ("SthethIcon"));
    DragTo ("SthethIcon", 100, -300);
    // The stethoscope icon is still tagged NotMove, so the drag leaves its tool at home and the
    // icon sprite untouched; only the bounce plays.
    Assert.Equal (new Vector2 (-30, -506), At ("movingSthethTool"));
    Assert.Null (SpriteOf ("SthethIcon"));
    Assert.Equal (1.2f, Peak ("SthethIcon", 0.3f), 2);
  }

  [Fact]
  public void BloodPressureCountsToOneTwentyThenUnlocksTheStethoscope ()
  {
    Build ();
    Host.Run (1.5f);
    touch.BeginDrag (Rect ("BpIcon"));
    DragTo ("BpIcon", -250, 300);
    touch.EndDrag (Rect ("BpIcon"));
    // Releasing over BpCollider at (-250, 300) parks the tool on the arm at (-8, -107), not at the
    // pointer, and locks the icon.
    Assert.Equal (new Vector2 (-8, -107), At ("movingBpTool"));
    Assert.Equal ("NotMove", Named ("BpIcon").tag);
    Host.Run (3);
    // At 3 s the counter is partway up, an even value between 50 and 64, so it climbs in steps of
    // 2.
    int reading = int.Parse (Named ("BPText").GetComponent<Text> ().text);
    Assert.InRange (reading, 50, 64);
    Assert.Equal (0, reading % 2);
    Host.Run (3.1f);
    // By 6.1 s it reads 120, but the stethoscope icon stays locked until 1.6 s later, when the
    // tool has gone home with the heartbeat sound and star particles.
    Assert.Equal ("120", Named ("BPText").GetComponent<Text> ().text);
    Assert.Equal ("NotMove", Named ("SthethIcon").tag);
    Host.Run (1.6f);
    Assert.Contains ("PlayOneShot HeartBeat", Lines);
    Assert.Equal (new Vector2 (-202, -496), At ("movingBpTool"));
    Assert.False (Named ("BPText").GetComponent<Text> ().enabled);
    Assert.False (Named ("movingBpTool").GetComponent<Image> ().enabled);
    Assert.True (Named ("StarParticles").GetComponent<ParticleSystem> ().isPlaying);
    Assert.Equal ("bp_button", SpriteOf ("BpIcon"));
    Assert.Equal ("Untagged", Named ("SthethIcon").tag);
  }

  [Fact]
  public void StethoscopeAnimatesTheMachineForThreeSecondsThenUnlocksTheThermometer ()
  {
    Build ();
    Named ("SthethIcon").tag = "Untagged";
    Host.Run (1.5f);
    touch.BeginDrag (Rect ("SthethIcon"));
    DragTo ("SthethIcon", 250, 300);
    // Dropping on SthethCollider places the tool on the chest at (-8, -117) without an EndDrag
    // call, and the machine slides in from x 600 to 300.
    Assert.Equal (new Vector2 (-8, -117), At ("movingSthethTool"));
    Host.Run (1.5f);
    Assert.Equal (300, At ("SthethoscopeMachine").x, 3);
    Assert.Contains (Named ("SthethoscopeMachine").transform.GetChild (1).GetComponent<Image> ().sprite.name, new[] { "stathescope-3", "stathescope-4" });
    Assert.Contains (Named ("SthethoscopeMachine").transform.GetChild (2).GetComponent<Image> ().sprite.name, new[] { "stathescope-6", "stathescope-7" });
    Host.Run (2.1f);
    // The trace sprite is cleared at 3.6 s and is still empty at 5.4 s, which shows the frame
    // animation has stopped by then.
    Named ("SthethoscopeMachine").transform.GetChild (1).GetComponent<Image> ().sprite = null;
    Host.Run (1.8f);
    Assert.Null (Named ("SthethoscopeMachine").transform.GetChild (1).GetComponent<Image> ().sprite);
    Assert.Equal (600, At ("SthethoscopeMachine").x, 3);
    Assert.Equal (new Vector2 (-30, -506), At ("movingSthethTool"));
    Assert.False (Named ("movingSthethTool").GetComponent<Image> ().enabled);
    Assert.Equal ("heartbeat_button", SpriteOf ("SthethIcon"));
    Assert.Equal ("Untagged", Named ("ThermometerIcon").tag);
  }

  [Fact]
  public void ThermometerReadsThenSwapsTheFirstIconsForTheSecondRound ()
  {
    Build ();
    Named ("ThermometerIcon").tag = "Untagged";
    Host.Run (1.5f);
    touch.BeginDrag (Rect ("ThermometerIcon"));
    DragTo ("ThermometerIcon", 0, 450);
    // Over ThermCollider the moving image hides and the inMouth child takes over, with the tool
    // parked at (61, 91).
    Assert.False (Named ("movingThermometer").GetComponent<Image> ().enabled);
    Assert.True (Named ("inMouth").GetComponent<Image> ().enabled);
    Assert.Equal (new Vector2 (61, 91), At ("movingThermometer"));
    Host.Run (1.1f);
    Assert.Contains ("PlayOneShot thermometer", Lines);
    Assert.Equal (300, At ("thermometerBack").x, 3);
    // At 1.1 s the back panel is in at x 300 and the bar is at its full 0.7. At 4.2 s the bar is
    // between 0.64 and 0.66, and at 9 s it is back at 0.7.
    Assert.Equal (0.7f, Named ("thermometerBar").transform.localScale.y, 3);
    Host.Run (3.1f);
    Assert.InRange (Named ("thermometerBar").transform.localScale.y, 0.64f, 0.66f);
    Host.Run (4.8f);
    Assert.Equal (0.7f, Named ("thermometerBar").transform.localScale.y, 3);
    Assert.Equal (600, At ("thermometerBack").x, 3);
    Assert.Equal (new Vector2 (200, -487), At ("movingThermometer"));
    Assert.False (Named ("inMouth").GetComponent<Image> ().enabled);
    Assert.Equal ("temperature_button", SpriteOf ("ThermometerIcon"));
    // Ending the thermometer step swaps rounds: the first-round icons shrink to zero, the X-ray
    // and cotton icons reach full size, and the X-ray is unlocked.
    Assert.Equal (0, Named ("BpIcon").transform.localScale.x);
    Assert.Equal (0, Named ("ThermometerIcon").transform.localScale.x);
    Assert.Equal (1, Named ("xrayIcon").transform.localScale.x);
    Assert.Equal (1, Named ("cottonIcon").transform.localScale.x);
    Assert.Equal ("Untagged", Named ("xrayIcon").tag);
  }

  [Fact]
  public void XrayCountsEachZoneOnceAndAtFourUnlocksTheInjection ()
  {
    Build ();
    Named ("xrayIcon").tag = "Untagged";
    Host.Run (1.5f);
    touch.BeginDrag (Rect ("xrayIcon"));
    DragTo ("xrayIcon", 50, -400);
    // With the tool at (50, -400), the skeleton moves from its built (0, -350) to (-50, 50).
    Assert.Equal (new Vector2 (-50, 50), At ("skeleton"));
    // The zones visited are lower left, upper left, lower left again and lower right. The repeat
    // does not count, so 3 of the 4 zones are reached.
    foreach (var (x, y) in new[] { (-150, -200), (-150, 200), (-150, -200), (150, -200) }) {
      DragTo ("xrayIcon", x, y);
      DragTo ("xrayIcon", 0, -400);
    }
    Assert.Equal (3, StaticVariables.XrayCollideCount);
    Host.Run (1);
    // The display has slid in from y 900 to 500 and stays there while zones remain.
    Assert.Equal (500, At ("XrayDisplay").y, 3);
    // Upper right is the fourth distinct zone. Reaching 4 locks the icon at once, and 1.7 s later
    // the display is back up and the tool is home.
    DragTo ("xrayIcon", 150, 200);
    Assert.Equal (4, StaticVariables.XrayCollideCount);
    Assert.Equal ("NotMove", Named ("xrayIcon").tag);
    Host.Run (1.7f);
    Assert.Equal (900, At ("XrayDisplay").y, 3);
    Assert.Equal (new Vector2 (-210, -527), At ("movingXray"));
    Assert.False (Named ("movingXray").GetComponent<Image> ().enabled);
    Assert.Equal ("xray_button", SpriteOf ("xrayIcon"));
    Assert.Equal ("Untagged", Named ("injectionIcon").tag);
  }

  [Fact]
  public void InjectionGoesInOnceThePlungerEmptiesItAndTheCottonUnlocks ()
  {
    Build ();
    Named ("injectionIcon").tag = "Untagged";
    Host.Run (1.5f);
    // A plunger drag before the injection is in does nothing: the plunger stays at -19.
    touch.injectionFillingDrag (Rect ("plunger"));
    Assert.Equal (-19, At ("plunger").y);
    touch.BeginDrag (Rect ("injectionIcon"));
    Assert.True (Named ("movingInjection").activeSelf);
    DragTo ("injectionIcon", 0, 50);
    touch.EndDrag (Rect ("injectionIcon"));
    Assert.Equal ("NotMove", Named ("injectionIcon").tag);
    Host.Run (1);
    // Released at (0, 50), the injection is tweened over 1 s to (-72, -80) and tilted.
    Assert.Equal (new Vector2 (-72, -80), At ("movingInjection"));
    Assert.Equal (-329, Named ("movingInjection").transform.localRotation.eulerAngles.z, 3);
    // The injection is moved away and then back onto (-72, -80), with one 0.1 s run each; after
    // that its TweenPosition is gone.
    Named ("movingInjection").transform.localPosition = new Vector3 (300, 300);
    Host.Run (0.1f);
    Named ("movingInjection").transform.localPosition = new Vector3 (-72, -80);
    Host.Run (0.1f);
    Assert.Null (Named ("movingInjection").GetComponent<TweenPosition> ());
    // Twelve plunger drags take the plunger from -19 to -69 and the fill to a y scale of 0.6,
    // while the injection sound plays.
    for (int step = 0; step < 12; step++) {
      touch.injectionFillingDrag (Rect ("plunger"));
    }
    Assert.Equal (-69, At ("plunger").y);
    Assert.Equal (0.6f, Named ("injectionFill").transform.localScale.y, 3);
    Assert.True (Named ("InjectionSound").GetComponent<AudioSource> ().isPlaying);
    Host.Run (1.2f);
    Assert.False (Named ("movingInjection").activeSelf);
    Assert.True (Named ("StarParticles").GetComponent<ParticleSystem> ().isPlaying);
    // 1.2 s later the injection is inactive and the stars play at (-17, -171).
    Assert.Equal (new Vector2 (-17, -171), At ("StarParticles"));
    Assert.Equal ("NotMove", Named ("injectionIcon").tag);
    Assert.Equal ("Untagged", Named ("cottonIcon").tag);
  }

  [Fact]
  public void CottonDippedAndRubbedInEndsTheSceneForGamePlayTwo ()
  {
    Build ();
    Named ("cottonIcon").tag = "Untagged";
    // The cotton icon is unlocked and set to full size here, as the thermometer step would leave
    // it.
    Named ("cottonIcon").transform.localScale = new Vector3 (1, 1, 1);
    Host.Run (1.5f);
    touch.BeginDrag (Rect ("cottonIcon"));
    // Starting the cotton drag slides the bowl in from x 697 to 166 within 0.2 s; the cotton
    // carries no liquid yet.
    DragTo ("cottonIcon", 0, 0);
    Host.Run (0.2f);
    Assert.Equal (0, StaticVariables.cottonLiqOpacity);
    Assert.Equal (166, At ("cottonBowlGp1").x, 3);
    DragTo ("cottonIcon", 166, -206);
    touch.EndDrag (Rect ("cottonIcon"));
    // Releasing over the bowl reparents the cotton into it for the dip. 1.3 s later the cotton has
    // the medicine sprite and is back under the Canvas, and the bowl has slid out again.
    Assert.Same (Named ("cottonBowlGp1").transform, Named ("movingCotton").transform.parent);
    Host.Run (1.3f);
    Assert.Equal ("cotton_medicine", SpriteOf ("movingCotton"));
    Assert.Same (Named ("Canvas").transform, Named ("movingCotton").transform.parent);
    Assert.Equal (697, At ("cottonBowlGp1").x, 3);
    // Each rub is one pass over the character and one away. 21 passes bring cottonLiqOpacity into
    // the range 1 to 1.01, lock the icon and start the rubbing sound.
    for (int rub = 0; rub < 21; rub++) {
      DragTo ("movingCotton", 0, 0);
      DragTo ("movingCotton", 0, -400);
    }
    Assert.InRange (StaticVariables.cottonLiqOpacity, 1, 1.01f);
    Assert.Equal ("NotMove", Named ("cottonIcon").tag);
    Assert.True (Named ("CottonRubbing").GetComponent<AudioSource> ().isPlaying);
    Host.Run (5);
    Assert.Equal (new Vector2 (210, -521), At ("movingCotton"));
    Assert.False (Named ("movingCotton").GetComponent<Image> ().enabled);
    Assert.Equal (0, Named ("cottonIcon").transform.localScale.x);
    // 5 s later the cotton is home, its icon is hidden and the fade has closed once; Scene2Load is
    // called by hand here to load gameplay 2.
    Assert.Equal (1, Count ("EasyTween Fade closed"));
    Named ("GamePlay").GetComponent<GamePlayScript> ().Scene2Load ();
    Assert.Equal (2, StaticVariables.gamePlayNo);
    Assert.Equal ("LoadLevel GamePlay2", Lines [^1]);
  }
}
