/*
 * Checks StoryScene's opening for each character, the typed popup text, the animations for
 * characters one and three, and the scene change from the Next button. Each test runs the host and
 * reads sprites, active flags, text and console lines.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class StoryTests : Scene
{
  /// <summary>
  /// Gives each character's expected first and last words of its text.
  /// </summary>
  [Theory]
  [InlineData (1, "These days my routine", "to look good again.")]
  [InlineData (2, "These days my eating", "to look smart.")]
  [InlineData (3, "Oh God! i look so fat", "for liposution surgery.")]
  [InlineData (4, "Damn! i was so slim", "to look slim again.")]
  public void OpeningShowsTheCharacterAndTypesItsText (int character, string start, string end)
  {
    StaticVariables.CharacterSelect = character;
    var story = BuildStory ();
    Host.Run (2);
    Assert.Equal ("char_" + character + "_bg", SpriteOf ("bg"));
    Assert.True (story.character [character - 1].activeSelf);
    Assert.True (story.popup [character - 1].activeSelf);
    // character % 4 is another character's index: 4 gives index 0 and 1 gives index 1. That other
    // character must stay inactive.
    Assert.False (story.character [character % 4].activeSelf);
    Assert.True (GameObject.Find ("BackgroundMusic").GetComponent<AudioSource> ().isPlaying);
    var text = GameObject.Find ("PopupText").GetComponent<Text> ();
    // After 2 s the text is only partly typed, at 28 to 30 characters, and Next stays hidden until
    // typing ends.
    Assert.InRange (text.text.Length, 28, 30);
    Assert.StartsWith (start, text.text);
    Assert.False (GameObject.Find ("NextButton").GetComponent<Image> ().enabled);
    Host.Run (10);
    Assert.StartsWith (start, text.text);
    Assert.EndsWith (end, text.text);
    Assert.True (GameObject.Find ("NextButton").GetComponent<Image> ().enabled);
  }

  [Fact]
  public void CharacterOneBlinksAndMovesItsLipsUntilTheTextIsTyped ()
  {
    var story = BuildStory ();
    var eyes = story.character [0].transform.GetChild (0).GetComponent<Image> ();
    Host.Run (0.85f);
    Assert.Equal ("char_1_lip1", SpriteOf ("Lips"));
    Host.Run (0.7f);
    Assert.Equal ("char_1_lip3", SpriteOf ("Lips"));
    Assert.True (eyes.enabled);
    Host.Run (0.3f);
    Assert.False (eyes.enabled);
    Host.Run (10);
    // The sprite is cleared after typing has ended and is still null 2.5 s later, which shows the
    // lips no longer change.
    GameObject.Find ("Lips").GetComponent<Image> ().sprite = null;
    Host.Run (2.5f);
    Assert.Null (SpriteOf ("Lips"));
  }

  [Fact]
  public void CharacterThreeBlinksThroughTheMirror ()
  {
    StaticVariables.CharacterSelect = 3;
    BuildStory ();
    Host.Run (1.6f);
    Assert.Equal ("eyeclose", SpriteOf ("Mirror"));
    // Character three's blink shows on the mirror sprite, and no lip sprite is set.
    Assert.Null (SpriteOf ("Lips"));
    Host.Run (0.3f);
    Assert.Equal ("char_3_mirror", SpriteOf ("Mirror"));
  }

  [Fact]
  public void NextLoadsGamePlayOne ()
  {
    var story = BuildStory ();
    Host.Run (0.1f);
    // Set to 3 so the check proves that Next resets it to 1.
    StaticVariables.gamePlayNo = 3;
    story.NextButtonClick ((RectTransform)GameObject.Find ("NextButton").transform);
    Assert.Equal (1, StaticVariables.gamePlayNo);
    Assert.Equal ("LoadLevel GamePlay1", Lines [^1]);
  }
}
