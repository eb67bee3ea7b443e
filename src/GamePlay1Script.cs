/*
 * Plays a repeating breathing animation on the character image by swapping through twelve sprite
 * frames loaded by path from Resources. Start schedules CharacterBreathingAnimation1 with
 * InvokeRepeating, and each call starts one run of the CharacterBreathingAnimation2 coroutine,
 * which builds its frame paths from StaticVariables.CharacterSelect.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;


public class GamePlay1Script : MonoBehaviour 
{	
	/// <summary>
	/// UI object whose Image component receives each frame; without an Image, GetComponent returns
	/// null and the sprite assignment throws.
	/// </summary>
	public GameObject character;

	// Use this for initialization
	void Start () 
	{
		// First run after 0.5 s, then every 1.6 s. One run lasts 1.0 + 12 × 0.13 = 2.56 s, so each
		// new run starts while the previous one is still swapping frames, and both write the same
		// Image.
		InvokeRepeating ("CharacterBreathingAnimation1",0.5f,1.6f);
		print ("BreathAnim" + transform.name);
	}
	
	// Update is called once per frame
	void Update () 
	{	
	}

	public void CharacterBreathingAnimation1()
	{	
		StartCoroutine ("CharacterBreathingAnimation2");
	}

	/// <summary>
	/// Waits 1 s, then shows frames _1 to _12 at 0.13 s each. With CharacterSelect 3 the first path
	/// is "Gameplay 1/Characters/char_3/sprite/char_3_1"; a missing asset makes Resources.Load
	/// return null and leaves the Image with no sprite.
	/// </summary>
	IEnumerator CharacterBreathingAnimation2()
	{	
		yield return new WaitForSeconds (1.0f);
		character.GetComponent <Image>().sprite = Resources.Load <Sprite> ("Gameplay 1/Characters/char_" +StaticVariables.CharacterSelect + "/sprite/char_" + StaticVariables.CharacterSelect + "_1");
		yield return new WaitForSeconds (0.13f);
		character.GetComponent <Image>().sprite = Resources.Load <Sprite> ("Gameplay 1/Characters/char_" +StaticVariables.CharacterSelect + "/sprite/char_" + StaticVariables.CharacterSelect + "_2");
		yield return new WaitForSeconds (0.13f);
		character.GetComponent <Image>().sprite = Resources.Load <Sprite> ("Gameplay 1/Characters/char_" +StaticVariables.CharacterSelect + "/sprite/char_" + StaticVariables.CharacterSelect + "_3");
		yield return new WaitForSeconds (0.13f);
		character.GetComponent <Image>().sprite = Resources.Load <Sprite> ("Gameplay 1/Characters/char_" +StaticVariables.CharacterSelect + "/sprite/char_" + StaticVariables.CharacterSelect + "_4");
		yield return new WaitForSeconds (0.13f);
		character.GetComponent <Image>().sprite = Resources.Load <Sprite> ("Gameplay 1/Characters/char_" +StaticVariables.CharacterSelect + "/sprite/char_" + StaticVariables.CharacterSelect + "_5");
		yield return new WaitForSeconds (0.13f);
		character.GetComponent <Image>().sprite = Resources.Load <Sprite> ("Gameplay 1/Characters/char_" +StaticVariables.CharacterSelect + "/sprite/char_" + StaticVariables.CharacterSelect + "_6");
		yield return new WaitForSeconds (0.13f);
		character.GetComponent <Image>().sprite = Resources.Load <Sprite> ("Gameplay 1/Characters/char_" +StaticVariables.CharacterSelect + "/sprite/char_" + StaticVariables.CharacterSelect + "_7");
		yield return new WaitForSeconds (0.13f);
		character.GetComponent <Image>().sprite = Resources.Load <Sprite> ("Gameplay 1/Characters/char_" +StaticVariables.CharacterSelect + "/sprite/char_" + StaticVariables.CharacterSelect + "_8");
		yield return new WaitForSeconds (0.13f);
		character.GetComponent <Image>().sprite = Resources.Load <Sprite> ("Gameplay 1/Characters/char_" +StaticVariables.CharacterSelect + "/sprite/char_" + StaticVariables.CharacterSelect + "_9");
		yield return new WaitForSeconds (0.13f);
		character.GetComponent <Image>().sprite = Resources.Load <Sprite> ("Gameplay 1/Characters/char_" +StaticVariables.CharacterSelect + "/sprite/char_" + StaticVariables.CharacterSelect + "_10");
		yield return new WaitForSeconds (0.13f);
		character.GetComponent <Image>().sprite = Resources.Load <Sprite> ("Gameplay 1/Characters/char_" +StaticVariables.CharacterSelect + "/sprite/char_" + StaticVariables.CharacterSelect + "_11");
		yield return new WaitForSeconds (0.13f);
		character.GetComponent <Image>().sprite = Resources.Load <Sprite> ("Gameplay 1/Characters/char_" +StaticVariables.CharacterSelect + "/sprite/char_" + StaticVariables.CharacterSelect + "_12");
		// Holds frame 12 for one interval; the sprite is not reset afterwards, so frame 12 stays
		// until another run swaps it.
		yield return new WaitForSeconds (0.13f);
	}
}
