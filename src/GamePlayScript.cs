/*
 * Sets up the shared gameplay screen for the stage named by StaticVariables.gamePlayNo and handles
 * its music, settings and home buttons. Start fades in, loads per-character sprites or repositions
 * the fat and dirt objects for that stage, starts the eye-blink timer on stages 1 and 4, and
 * matches background music and the sound button to the "Music" PlayerPrefs key. The settings
 * button slides the home and sound buttons in or out with TweenPosition components added at click
 * time, and settigAnimFinish unlocks the button and removes those components when the slide ends.
 * Objects are found by name, so the scene must contain them under exactly these names.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class GamePlayScript : MonoBehaviour 
{	
	/// <summary>
	/// Character Image; on stages 1 and 4 its child 0 holds the closed-eye overlay that EyesAnim
	/// toggles, and on stage 4 child 1 gets the smile sprite.
	/// </summary>
	public GameObject character;
	private SoundEffectPlay MSState;
	/// <summary>
	/// True while the home and sound buttons are hidden, so the next settings click slides them
	/// out; flipped on each click.
	/// </summary>
	private bool settingClick = true;


	// Use this for initialization
	void Start () 
	{
		// Cached once and used by every button handler; if no SoundEffects object exists, this
		// line throws and the rest of Start does not run.
		MSState = GameObject.Find("SoundEffects").GetComponent<SoundEffectPlay>();

		if(StaticVariables.gamePlayNo == 1)
		{
			GameObject.Find ("Fade").GetComponent <EasyTween> ().OpenCloseObjectAnimation ();
			character.GetComponent <Image>().sprite = Resources.Load <Sprite> ("Gameplay 1/Characters/char_" +StaticVariables.CharacterSelect + "/normal");
			character.transform.GetChild(0).GetComponent <Image>().sprite = Resources.Load <Sprite> ("Gameplay 1/Characters/char_" +StaticVariables.CharacterSelect + "/eyeclose");
			GameObject.Find ("skeleton").GetComponent <Image>().sprite = Resources.Load <Sprite>("Gameplay 1/xray_machine_char_"+StaticVariables.CharacterSelect);
			GameObject.Find ("cottonMedicine").GetComponent <Image>().sprite = Resources.Load <Sprite>("Gameplay 1/cotton_medicine_char_"+StaticVariables.CharacterSelect);
			InvokeRepeating("eyeCloseAnimation",1,2);
		}
		else if(StaticVariables.gamePlayNo == 2)
		{	
			GameObject.Find ("Fade").GetComponent <EasyTween> ().OpenCloseObjectAnimation ();
			// Picks the sprite by whether the first surgery is marked done, so coming back to this
			// stage afterwards shows the sprite from the "more" folder.
			if(!StaticVariables.FirstSurgeryDone)
			{	
				character.GetComponent <Image>().sprite = Resources.Load <Sprite> ("Gameplay 2/Characters/character_" +StaticVariables.CharacterSelect);
			}
			else if(StaticVariables.FirstSurgeryDone)
			{	
				character.GetComponent <Image>().sprite = Resources.Load <Sprite> ("Gameplay 2/more/char_" +StaticVariables.CharacterSelect );
			}
		}
		else if(StaticVariables.gamePlayNo == 3)
		{	
			GameObject.Find ("Fade").GetComponent <EasyTween> ().OpenCloseObjectAnimation ();
			// Rotates through four fixed layouts. The counter is advanced before the positions are
			// applied, so 1 applies set 1 and stores 2, and 4 applies set 4 and stores 1, giving
			// the next visit the next set. A value outside 1 to 4 moves nothing and stays
			// unchanged.
			if(StaticVariables.RandomValue == 1)
			{
				StaticVariables.RandomValue = 2;
				GameObject.Find("RandomFat1").GetComponent<RectTransform>().anchoredPosition =  StaticVariables.randomFat1Point1;
				GameObject.Find("RandomFat2").GetComponent<RectTransform>().anchoredPosition =  StaticVariables.randomFat2Point1;
				GameObject.Find("RandomFat3").GetComponent<RectTransform>().anchoredPosition =  StaticVariables.randomFat3Point1;
				GameObject.Find("redDirt1").GetComponent<RectTransform>().anchoredPosition =  StaticVariables.RedDirt1Point1;
				GameObject.Find("redDirt2").GetComponent<RectTransform>().anchoredPosition =  StaticVariables.RedDirt2Point1;
				GameObject.Find("redDirt3").GetComponent<RectTransform>().anchoredPosition =  StaticVariables.RedDirt3Point1;

			}
			else if(StaticVariables.RandomValue == 2)
			{
				StaticVariables.RandomValue = 3;
				GameObject.Find("RandomFat1").GetComponent<RectTransform>().anchoredPosition =  StaticVariables.randomFat1Point2;
				GameObject.Find("RandomFat2").GetComponent<RectTransform>().anchoredPosition =  StaticVariables.randomFat2Point2;
				GameObject.Find("RandomFat3").GetComponent<RectTransform>().anchoredPosition =  StaticVariables.randomFat3Point2;
				GameObject.Find("redDirt1").GetComponent<RectTransform>().anchoredPosition =  StaticVariables.RedDirt1Point2;
				GameObject.Find("redDirt2").GetComponent<RectTransform>().anchoredPosition =  StaticVariables.RedDirt2Point2;
				GameObject.Find("redDirt3").GetComponent<RectTransform>().anchoredPosition =  StaticVariables.RedDirt3Point2;
			}	
			else if(StaticVariables.RandomValue == 3)
			{
				StaticVariables.RandomValue = 4;
				GameObject.Find("RandomFat1").GetComponent<RectTransform>().anchoredPosition =  StaticVariables.randomFat1Point3;
				GameObject.Find("RandomFat2").GetComponent<RectTransform>().anchoredPosition =  StaticVariables.randomFat2Point3;
				GameObject.Find("RandomFat3").GetComponent<RectTransform>().anchoredPosition =  StaticVariables.randomFat3Point3;
				GameObject.Find("redDirt1").GetComponent<RectTransform>().anchoredPosition =  StaticVariables.RedDirt1Point3;
				GameObject.Find("redDirt2").GetComponent<RectTransform>().anchoredPosition =  StaticVariables.RedDirt2Point3;
				GameObject.Find("redDirt3").GetComponent<RectTransform>().anchoredPosition =  StaticVariables.RedDirt3Point3;
			}
			else if(StaticVariables.RandomValue == 4)
			{
				StaticVariables.RandomValue = 1;
				GameObject.Find("RandomFat1").GetComponent<RectTransform>().anchoredPosition =  StaticVariables.randomFat1Point4;
				GameObject.Find("RandomFat2").GetComponent<RectTransform>().anchoredPosition =  StaticVariables.randomFat2Point4;
				GameObject.Find("RandomFat3").GetComponent<RectTransform>().anchoredPosition =  StaticVariables.randomFat3Point4;
				GameObject.Find("redDirt1").GetComponent<RectTransform>().anchoredPosition =  StaticVariables.RedDirt1Point4;
				GameObject.Find("redDirt2").GetComponent<RectTransform>().anchoredPosition =  StaticVariables.RedDirt2Point4;
				GameObject.Find("redDirt3").GetComponent<RectTransform>().anchoredPosition =  StaticVariables.RedDirt3Point4;
			}
		}
		else if(StaticVariables.gamePlayNo == 4)
		{	
			GameObject.Find ("Fade").GetComponent <EasyTween> ().OpenCloseObjectAnimation ();
			character.GetComponent <Image>().sprite = Resources.Load <Sprite> ("Final Screen/Characters/Character"+StaticVariables.CharacterSelect+"/normal");
			character.transform.GetChild(0).GetComponent <Image>().sprite = Resources.Load <Sprite> ("Final Screen/Characters/Character"+StaticVariables.CharacterSelect+"/eyeclose");
			character.transform.GetChild(1).GetComponent <Image>().sprite = Resources.Load <Sprite> ("Final Screen/Characters/Character"+StaticVariables.CharacterSelect+"/smile");
			InvokeRepeating("eyeCloseAnimation",1,2);
		}

		// GetInt returns 0 when the key has never been set, so music plays by default; any value
		// other than 0 or 1 neither plays nor pauses and leaves the button sprite as it is.
		if(PlayerPrefs.GetInt ("Music") == 0)
		{	
			GameObject.Find ("BackgroundMusic").GetComponent <AudioSource>().Play();
			GameObject.Find ("SoundButton").gameObject.GetComponent <Image>().sprite = Resources.Load <Sprite>("UI_buttons/soundon_button");
		}
		else if(PlayerPrefs.GetInt ("Music") == 1)
		{
			GameObject.Find ("BackgroundMusic").GetComponent <AudioSource>().Pause();
			GameObject.Find ("SoundButton").gameObject.GetComponent <Image>().sprite = Resources.Load <Sprite>("UI_buttons/soundoff_button");
		}

	}

	public void eyeCloseAnimation()
	{	
		StartCoroutine("EyesAnim");
	}

	/// <summary>
	/// Called every 2 s starting 1 s after Start; each run waits 0.5 s and shows the closed-eye
	/// overlay for 0.3 s, so blinks begin at about 1.5 s, 3.5 s and so on.
	/// </summary>
	IEnumerator EyesAnim()
	{	
		yield return new WaitForSeconds (0.5f);
		character.transform.GetChild(0).GetComponent <Image>().enabled = true;
		yield return new WaitForSeconds (0.3f);
		character.transform.GetChild(0).GetComponent <Image>().enabled = false;
	}

	/// <summary>
	/// Sets the stage before loading, since the GamePlayScript in the loaded scene reads gamePlayNo
	/// in its Start to choose its branch.
	/// </summary>
	public void Scene2Load()
	{	
		 StaticVariables.gamePlayNo = 2;
		 Application.LoadLevel("GamePlay2");
	}
	
	// Update is called once per frame
	void Update () 
	{	
	}
	
	/// <summary>
	/// Toggles music and stores the new state, 0 for on and 1 for off. Any nonzero stored value
	/// counts as off here and switches music on, while Start acts only on 0 and 1.
	/// </summary>
	public void musicButton(RectTransform image) 
	{	
		MSState.audioClipSound(0, 0f);

		print("Music");
		if(PlayerPrefs.GetInt ("Music") == 0) 
		{
			
			GameObject.Find ("BackgroundMusic").GetComponent <AudioSource>().Pause();		
			GameObject.Find ("SoundButton").gameObject.GetComponent <Image>().sprite = Resources.Load <Sprite>("UI_buttons/soundoff_button");
			PlayerPrefs.SetInt ("Music",1);
		}
		else
		{
			GameObject.Find ("BackgroundMusic").GetComponent <AudioSource>().Play();
			GameObject.Find ("SoundButton").gameObject.GetComponent <Image>().sprite = Resources.Load <Sprite>("UI_buttons/soundon_button");
			PlayerPrefs.SetInt ("Music",0);
		}
	}

	public void settingBtnClick()
	{	
		MSState.audioClipSound(0, 0f);

		// Stays locked until settigAnimFinish re-enables it, so a second click cannot add tweens
		// while a slide is running.
		GameObject.Find("SettingButton").GetComponent<Button>().interactable = false;
		if(settingClick)
		{	
			settingClick = false;
			
			// Slide out: home moves from y 400 to 300, and sound from 400 to 200 after a 0.4 s
			// delay; the finish callback is attached to the delayed sound tween.
			GameObject.Find("HomeButton").AddComponent<TweenPosition>();
			GameObject.Find("HomeButton").GetComponent<TweenPosition>().from = new Vector2(260f,400f);
			GameObject.Find("HomeButton").GetComponent<TweenPosition>().to = new Vector2(260,300f);
			GameObject.Find("HomeButton").GetComponent<TweenPosition>().duration = 0.2f;
			GameObject.Find("HomeButton").GetComponent<TweenPosition>().enabled = true;
			
			GameObject.Find("SoundButton").AddComponent<TweenPosition>();
			GameObject.Find("SoundButton").GetComponent<TweenPosition>().from = new Vector2(260f,400f);
			GameObject.Find("SoundButton").GetComponent<TweenPosition>().to = new Vector2(260,200f);
			GameObject.Find("SoundButton").GetComponent<TweenPosition>().duration = 0.2f;
			GameObject.Find("SoundButton").GetComponent<TweenPosition>().delay = 0.4f;
			GameObject.Find("SoundButton").GetComponent<TweenPosition>().enabled = true;
			GameObject.Find("SoundButton").GetComponent<TweenPosition>().AddOnFinished(settigAnimFinish);
		}
		else
		{
			settingClick = true;
			// Slide back: sound returns from 200 to 400 after 0.2 s and home from 300 to 400 after
			// 0.4 s, so the callback sits on the home tween, which starts last and ends at 0.6 s.
			GameObject.Find("HomeButton").AddComponent<TweenPosition>();
			GameObject.Find("HomeButton").GetComponent<TweenPosition>().from = new Vector2(260f,300f);
			GameObject.Find("HomeButton").GetComponent<TweenPosition>().to = new Vector2(260f,400f);
			GameObject.Find("HomeButton").GetComponent<TweenPosition>().AddOnFinished (settigAnimFinish);
			GameObject.Find("HomeButton").GetComponent<TweenPosition>().duration = 0.2f;
			GameObject.Find("HomeButton").GetComponent<TweenPosition>().delay = 0.4f;
			GameObject.Find("HomeButton").GetComponent<TweenPosition>().enabled = true;
			
			GameObject.Find("SoundButton").AddComponent<TweenPosition>();
			GameObject.Find("SoundButton").GetComponent<TweenPosition>().from = new Vector2(260f,200f);
			GameObject.Find("SoundButton").GetComponent<TweenPosition>().to = new Vector2(260,400f);
			GameObject.Find("SoundButton").GetComponent<TweenPosition>().duration = 0.2f;
			GameObject.Find("SoundButton").GetComponent<TweenPosition>().delay = 0.2f;
			GameObject.Find("SoundButton").GetComponent<TweenPosition>().enabled = true;
		}
	}
	
	/// <summary>
	/// Both tweens must go because each click adds a fresh TweenPosition and then looks it up with
	/// GetComponent; an old component left behind could be the one found and configured instead.
	/// </summary>
	public void settigAnimFinish()
	{	
		GameObject.Find("SettingButton").GetComponent<Button>().interactable = true;
		Destroy(GameObject.Find("HomeButton").GetComponent<TweenPosition>());
		Destroy(GameObject.Find("SoundButton").GetComponent<TweenPosition>());
	}
	
	public void homeButtonClick()
	{	
		MSState.audioClipSound(0, 0f);

		// Runs before LoadLevel so the shared state is already cleared when the selection scene
		// starts.
		StaticVariables.ResetAllVariables ();
		Application.LoadLevel("SelectionScene");
	}
}
