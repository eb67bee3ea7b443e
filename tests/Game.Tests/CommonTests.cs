/*
 * Checks the delayed clip player and the shared-state resets. audioClipSound (index, delay)
 * schedules a one-shot of the clip at that index. The two StaticVariables resets differ only in
 * whether FirstSurgeryDone survives.
 */
using UnityEngine;
using Xunit;

public class SoundEffectPlayTests : Scene
{
  [Fact]
  public void PlaysTheClipOfTheIndexAfterTheDelay ()
  {
    var sounds = SoundEffects ();
    sounds.audioClipSound (1, 0.5f);
    Host.Run (0.4f);
    // 0.4 s is still inside the 0.5 s delay, so nothing has played yet; the next 0.2 s crosses the
    // delay and the clip plays exactly once.
    Assert.Equal (0, Count ("PlayOneShot HeartBeat"));
    Host.Run (0.2f);
    Assert.Equal (1, Count ("PlayOneShot HeartBeat"));
  }

  [Fact]
  public void TwoCallsWithinOneDelayBothPlayTheLaterClip ()
  {
    var sounds = SoundEffects ();
    sounds.audioClipSound (2, 0.5f);
    sounds.audioClipSound (5, 0.5f);
    Host.Run (1);
    // Both scheduled plays use the later call's clip, so that clip is counted twice and the other
    // clip never plays.
    Assert.Equal (2, Count ("PlayOneShot dropperSound"));
    Assert.Equal (0, Count ("PlayOneShot thermometer"));
  }

  [Fact]
  public void AnIndexOutsideTheClipsPlaysNothing ()
  {
    var sounds = SoundEffects ();
    // Index 7 lies past the clips, and delay 0 fires at once, so the run must log no one-shot at
    // all.
    sounds.audioClipSound (7, 0);
    Host.Run (1);
    Assert.DoesNotContain (Lines, l => l.StartsWith ("PlayOneShot"));
  }
}

public class StaticVariablesTests : Scene
{
  [Fact]
  public void ResetForGamePlay2BKeepsFirstSurgeryDoneWhichResetAllClears ()
  {
    StaticVariables.LeftInnerTreatDone = true;
    StaticVariables.knifeCollideWithCut = true;
    StaticVariables.cottonLiqOpacityGp2 = 0.5f;
    StaticVariables.FirstSurgeryDone = true;
    // The per-surgery reset clears the treatment flags and the gameplay 2 opacity but keeps
    // FirstSurgeryDone; only the full reset clears that flag.
    StaticVariables.ResetVarForGamePlay2B ();
    Assert.False (StaticVariables.LeftInnerTreatDone);
    Assert.False (StaticVariables.knifeCollideWithCut);
    Assert.Equal (0, StaticVariables.cottonLiqOpacityGp2);
    Assert.True (StaticVariables.FirstSurgeryDone);
    StaticVariables.ResetAllVariables ();
    Assert.False (StaticVariables.FirstSurgeryDone);
  }
}
