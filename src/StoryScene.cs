/*
 * Runs the story screen for the character picked earlier, using StaticVariables.CharacterSelect (1
 * to 4) to choose the background, character, popup, animations and text. Start builds the scene,
 * applies the saved music setting and schedules repeating blink and lip animations. Update then
 * types the story line out a little more each frame through getWords. Once the whole line is
 * shown, getWords stops the lip animation and reveals the next button. The remaining handlers
 * toggle music, slide the settings buttons in or out, or load another scene.
 */
using UnityEngine;
using System.Collections;

public class StoryScene : MonoBehaviour {
	/// <summary>
	/// Indexed by CharacterSelect - 1, so character 1 is element 0; EyesAnim uses child 0 of each
	/// entry as an eyes-closed overlay.
	/// </summary>
	public GameObject[] character;
	public GameObject[] popup;
	private string fullText1 = "These days my routine is messed up and i dont have any physical activities.Due to which my weight is increased. So i want liposuction surgery to look good again.";
	private string fullText2 = "These days my eating habbits are not healthy and i am suffering from obesity. So i want liposuction surgery to look smart.";
	private string fullText3 = "Oh God! i look so fat  and it seems my body will blow up.I definitely should go hospital for liposution surgery.";
	private string fullText4 = "Damn! i was so slim in past, Now all my expensive dresses are useless.I definitely should go hospital for liposution surgery to look slim again.";
	/// <summary>
	/// Set the first time the full text is reached, so the lip animation is cancelled and the next
	/// button enabled only once.
	/// </summary>
	private bool nextBool;
	private bool textAnimBool = true;
	/// <summary>
	/// Grows by 5 per second of frame time; Update multiplies it by wordsPerSecond to get the count
	/// passed to getWords.
	/// </summary>
	private float timeElapsed;
	/// <summary>
	/// Together with the factor of 5 in Update, the count rises by 15 per second, and getWords
	/// treats it as a count of characters.
	/// </summary>
	private float wordsPerSecond = 3f;
	private SoundEffectPlay MSState;
	/// <summary>
	/// True while the settings buttons are hidden; each settings click flips it.
	/// </summary>
	private bool settingClick = true;
	
	// Use this for initialization
	void Start () {
		// Looked up once here; every button handler below plays its click sound through it.
		MSState = GameObject.Find ("SoundEffects").GetComponent<SoundEffectPlay> ();
		GameObject.Find("Fade").GetComponent<EasyTween>().OpenCloseObjectAnimation();
		// The sprite path comes from the selection, e.g. character 2 loads "story
		// screen/char_2_bg".
		GameObject.Find ("bg").GetComponent<UnityEngine.UI.Image> ().sprite = Resources.Load<Sprite> ("story screen/char_"+StaticVariables.CharacterSelect+"_bg");
		character [StaticVariables.CharacterSelect - 1].SetActive (true);
		popup [StaticVariables.CharacterSelect - 1].SetActive (true);
		// 0 means music on and 1 means off; GetInt returns 0 for an unset key, so music plays by
		// default, and any other stored value changes nothing here.
		if (PlayerPrefs.GetInt ("Music") == 0) {
			GameObject.Find ("BackgroundMusic").GetComponent<AudioSource>().Play();
			GameObject.Find("SoundButton").gameObject.GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load<Sprite>("UI_buttons/soundon_button");
		} else if(PlayerPrefs.GetInt ("Music") == 1){
			GameObject.Find ("BackgroundMusic").GetComponent<AudioSource>().Pause();
			GameObject.Find("SoundButton").gameObject.GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load<Sprite>("UI_buttons/soundoff_button");
		}

		// Characters 1 and 2 blink through the overlay child and character 3 through the mirror
		// sprite; character 4 gets no blink, and these repeats keep running for the whole scene.
		if (StaticVariables.CharacterSelect <= 2) {
			InvokeRepeating ("eyeCloseAnimation", 1f, 2f);
		} else if (StaticVariables.CharacterSelect == 3) {
			InvokeRepeating ("MirroreyeCloseAnimation", 1f, 2f);
		}
		// Only characters 1 and 2 move their lips; getWords cancels these repeats once the text is
		// complete.
		if (StaticVariables.CharacterSelect == 1) {
			// LipAnim1Run spans four 0.3 s waits, 1.2 s, equal to this period; LipsAnim2 likewise
			// uses 0.9 s for three waits.
			InvokeRepeating ("LipsAnim1", 0.5f, 1.2f);
		} else if (StaticVariables.CharacterSelect == 2) {
			InvokeRepeating ("LipsAnim2", 0.5f, 0.9f);
		}
	}

	public void LipsAnim1() {
		StartCoroutine ("LipAnim1Run");
	}
	public void LipsAnim2() {
		StartCoroutine ("LipAnim2Run");
	}
	/// <summary>
	/// Each frame is shown 0.3 s after the previous one, and the last frame stays up until the next
	/// run starts.
	/// </summary>
	IEnumerator LipAnim1Run() {
		yield return new WaitForSeconds (0.3f);
		GameObject.Find ("Lips").GetComponent<UnityEngine.UI.Image> ().sprite = Resources.Load<Sprite> ("story screen/char_1_story/char_1_lip1");
		yield return new WaitForSeconds (0.3f);
		GameObject.Find ("Lips").GetComponent<UnityEngine.UI.Image> ().sprite = Resources.Load<Sprite> ("story screen/char_1_story/char_1_lip2");
		yield return new WaitForSeconds (0.3f);
		GameObject.Find ("Lips").GetComponent<UnityEngine.UI.Image> ().sprite = Resources.Load<Sprite> ("story screen/char_1_story/char_1_lip3");
		yield return new WaitForSeconds (0.3f);
		GameObject.Find ("Lips").GetComponent<UnityEngine.UI.Image> ().sprite = Resources.Load<Sprite> ("story screen/char_1_story/char_1_lip4");
	}
	IEnumerator LipAnim2Run() {
		yield return new WaitForSeconds (0.3f);
		GameObject.Find ("Lips").GetComponent<UnityEngine.UI.Image> ().sprite = Resources.Load<Sprite> ("story screen/char_2_story/char_2_lip1");
		yield return new WaitForSeconds (0.3f);
		GameObject.Find ("Lips").GetComponent<UnityEngine.UI.Image> ().sprite = Resources.Load<Sprite> ("story screen/char_2_story/char_2_lip2");
		yield return new WaitForSeconds (0.3f);
		GameObject.Find ("Lips").GetComponent<UnityEngine.UI.Image> ().sprite = Resources.Load<Sprite> ("story screen/char_2_story/char_2_lip3");
	}

	public void eyeCloseAnimation () {
		StartCoroutine ("EyesAnim");
	}

	public void MirroreyeCloseAnimation () {
		StartCoroutine ("MirrorEyesAnim");
	}
	/// <summary>
	/// The overlay shows 0.5 s after the run starts and hides 0.3 s later, so each 0.8 s blink ends
	/// well within the 2 s repeat.
	/// </summary>
	IEnumerator EyesAnim() {
		yield return new WaitForSeconds (0.5f);
		character [StaticVariables.CharacterSelect - 1].transform.GetChild (0).GetComponent<UnityEngine.UI.Image> ().enabled = true;
		yield return new WaitForSeconds (0.3f);
		character [StaticVariables.CharacterSelect - 1].transform.GetChild (0).GetComponent<UnityEngine.UI.Image> ().enabled = false;
	}
	/// <summary>
	/// Same timing as EyesAnim, but swaps the mirror sprite to the closed-eye image and back.
	/// </summary>
	IEnumerator MirrorEyesAnim() {
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("Mirror").GetComponent<UnityEngine.UI.Image> ().sprite = Resources.Load<Sprite> ("story screen/char_3_story/eyeclose");
		yield return new WaitForSeconds (0.3f);
		GameObject.Find("Mirror").GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load<Sprite>("story screen/char_3_story/char_3_mirror");
	}
	// Update is called once per frame
	void Update () {
		// A CharacterSelect outside 1 to 4 leaves the popup text untouched.
		if (textAnimBool) {
			timeElapsed += Time.deltaTime * 5f;
			if (StaticVariables.CharacterSelect == 1) {
				GameObject.Find ("PopupText").GetComponent<UnityEngine.UI.Text> ().text = getWords (fullText1, timeElapsed * wordsPerSecond);
			} else if (StaticVariables.CharacterSelect == 2) {
				GameObject.Find ("PopupText").GetComponent<UnityEngine.UI.Text> ().text = getWords (fullText2, timeElapsed * wordsPerSecond);
			} else if (StaticVariables.CharacterSelect == 3) {
				GameObject.Find ("PopupText").GetComponent<UnityEngine.UI.Text> ().text = getWords (fullText3, timeElapsed * wordsPerSecond);
			} else if (StaticVariables.CharacterSelect == 4) {
				GameObject.Find ("PopupText").GetComponent<UnityEngine.UI.Text> ().text = getWords (fullText4, timeElapsed * wordsPerSecond);
			}
		}
	}

	/// <summary>
	/// The count is lowered by one per character, and the text before the index where it reaches
	/// zero is returned. For example, a count of 30 returns the first 29 characters, while 30.5
	/// returns 30.
	/// </summary>
	string getWords(string text, float wordCount) {
		for(int i = 0; i < text.Length; i++)
		{
			wordCount--;
			if(wordCount <= 0)
			{
				return text.Substring(0, i);
			}
			else if(i == text.Length-1 && !nextBool)
			{
				// Only reached when the count is still positive at the last character, i.e. the
				// whole line is due to be shown.
				nextBool = true;
				if (StaticVariables.CharacterSelect == 1) {
					CancelInvoke ("LipsAnim1");
				} else if (StaticVariables.CharacterSelect == 2) {
					CancelInvoke ("LipsAnim2");
				}
				GameObject.Find ("NextButton").GetComponent<UnityEngine.UI.Image>().enabled = true;

			}
		}
		// Returned whenever the count outlasts the text, so every later frame keeps showing the
		// full line.
		return text;
	}

	/// <summary>
	/// Sets gamePlayNo to 1 before loading GamePlay1.
	/// </summary>
	public void NextButtonClick (RectTransform image) {
		StaticVariables.gamePlayNo = 1;
		Application.LoadLevel ("GamePlay1");
	}

	/// <summary>
	/// Plays the click sound, then flips the saved setting; any non-zero value is treated as off
	/// and switched back to 0.
	/// </summary>
	public void musicButton(RectTransform image)
	{
		MSState.audioClipSound(0, 0f);
		print ("Music");
		if (PlayerPrefs.GetInt ("Music") == 0) {
			GameObject.Find ("BackgroundMusic").GetComponent<AudioSource>().Pause();
			GameObject.Find("SoundButton").gameObject.GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load<Sprite>("UI_buttons/soundoff_button");
			PlayerPrefs.SetInt ("Music", 1);
		} else {
			GameObject.Find ("BackgroundMusic").GetComponent<AudioSource>().Play();
			GameObject.Find("SoundButton").gameObject.GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load<Sprite>("UI_buttons/soundon_button");
			PlayerPrefs.SetInt ("Music", 0);
		}
	}
	
	/// <summary>
	/// The setting button stays disabled until settigAnimFinish runs, which blocks a second click
	/// from stacking tweens.
	/// </summary>
	public void settingBtnClick()
	{
		MSState.audioClipSound(0, 0f);
		
		GameObject.Find("SettingButton").GetComponent<UnityEngine.UI.Button>().interactable = false;
		if(settingClick)
		{
			settingClick = false;
			// A fresh TweenPosition is added for each slide, and settigAnimFinish destroys it
			// afterwards.
			GameObject.Find("HomeButton").AddComponent<TweenPosition>();
			GameObject.Find("HomeButton").GetComponent<TweenPosition>().from = new Vector2(260, 400);
			GameObject.Find("HomeButton").GetComponent<TweenPosition>().to = new Vector2(260, 300);
			GameObject.Find("HomeButton").GetComponent<TweenPosition>().duration = 0.2f; 
			GameObject.Find("HomeButton").GetComponent<TweenPosition>().enabled = true;
			
			GameObject.Find("SoundButton").AddComponent<TweenPosition>();
			GameObject.Find("SoundButton").GetComponent<TweenPosition>().from = new Vector2(260, 400);
			GameObject.Find("SoundButton").GetComponent<TweenPosition>().to = new Vector2(260, 200);
			GameObject.Find("SoundButton").GetComponent<TweenPosition>().duration = 0.2f; 
			// Opening slides Home from 400 to 300 at once and Sound from 400 to 200 after 0.4 s;
			// the finish callback sits on the Sound tween because it ends last, at 0.6 s.
			GameObject.Find("SoundButton").GetComponent<TweenPosition>().delay = 0.4f;
			GameObject.Find("SoundButton").GetComponent<TweenPosition>().enabled = true;
			GameObject.Find("SoundButton").GetComponent<TweenPosition>().AddOnFinished(settigAnimFinish);
		}
		else{
			settingClick = true;
			GameObject.Find("HomeButton").AddComponent<TweenPosition>();
			GameObject.Find("HomeButton").GetComponent<TweenPosition>().from = new Vector2(260, 300);
			GameObject.Find("HomeButton").GetComponent<TweenPosition>().to = new Vector2(260, 400);
			// When closing, Home has the longer delay (0.4 s against 0.2 s), so its tween ends
			// last and carries the callback.
			GameObject.Find("HomeButton").GetComponent<TweenPosition>().AddOnFinished(settigAnimFinish);
			GameObject.Find("HomeButton").GetComponent<TweenPosition>().duration = 0.2f; 
			GameObject.Find("HomeButton").GetComponent<TweenPosition>().delay = 0.4f;
			GameObject.Find("HomeButton").GetComponent<TweenPosition>().enabled = true;
			
			GameObject.Find("SoundButton").AddComponent<TweenPosition>();
			GameObject.Find("SoundButton").GetComponent<TweenPosition>().from = new Vector2(260, 200);
			GameObject.Find("SoundButton").GetComponent<TweenPosition>().to = new Vector2(260, 400);
			GameObject.Find("SoundButton").GetComponent<TweenPosition>().duration = 0.2f; 
			GameObject.Find("SoundButton").GetComponent<TweenPosition>().delay = 0.2f;
			GameObject.Find("SoundButton").GetComponent<TweenPosition>().enabled = true;
		}
		
	}
	
	/// <summary>
	/// Re-enables the setting button and removes both tween components, so the next click starts
	/// from new tweens.
	/// </summary>
	public void settigAnimFinish()
	{
		GameObject.Find("SettingButton").GetComponent<UnityEngine.UI.Button>().interactable = true;
		Destroy(GameObject.Find("HomeButton").GetComponent<TweenPosition>());
		Destroy(GameObject.Find("SoundButton").GetComponent<TweenPosition>());
		
	}
	/// <summary>
	/// Plays the click sound, resets the shared static state and returns to the selection scene.
	/// </summary>
	public void homeButtonClick()
	{
		MSState.audioClipSound(0, 0f);
		StaticVariables.ResetAllVariables();
		Application.LoadLevel("SelectionScene");
	}
}
