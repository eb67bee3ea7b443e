/*
 * Drives a character selection screen: it restores background music and the sound button sprite
 * from the saved "Music" preference, slides two option buttons in and out from a settings button,
 * pulses the chosen character's scale before activating FadeObject, and manages a shared
 * interstitial ad. Start must run before any button handler, because it finds the SoundEffectPlay
 * component every handler uses for its click sound and makes the first ad request that
 * ShowInterstitial depends on. Scene objects are found by name, so renaming them in the scene
 * breaks these handlers.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using GoogleMobileAds.Api;

public class SelectionScript : MonoBehaviour {
	/// <summary>
	/// Found in Start by the object name "SoundEffects"; null until Start has run.
	/// </summary>
	SoundEffectPlay MSState ;

	/// <summary>
	/// Static, so one ad object is shared by every instance of this script and outlives a scene
	/// change; RequestInterstitial replaces it on each call.
	/// </summary>
	private static InterstitialAd interstitial;
	public GameObject FadeObject;
	/// <summary>
	/// True while the option buttons are hidden; each accepted settings click flips it to alternate
	/// between the show and hide branches.
	/// </summary>
	bool settingClick = true;
	// Use this for initialization
	void Start () {
		MSState = GameObject.Find ("SoundEffects").GetComponent<SoundEffectPlay>();
		FadeObject.GetComponent<EasyTween>().OpenCloseObjectAnimation();
		// Music preference: 0 means playing, 1 means paused. A missing key reads as 0, so music
		// plays on first launch; any other stored value leaves the audio source and sprite as they
		// are.
		if(PlayerPrefs.GetInt("Music") == 0 )
		{
			GameObject.Find ("BackgroundMusic").GetComponent<AudioSource>().Play();
			GameObject.Find("SoundButton").gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("UI_buttons/soundon_button");
		}
		else if ( PlayerPrefs.GetInt("Music") == 1 )
		{
			GameObject.Find ("BackgroundMusic").GetComponent<AudioSource>().Pause();
			GameObject.Find("SoundButton").gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("UI_buttons/soundoff_button");
		}
		// Starts loading the first ad here so ShowInterstitial has an object to query.
		RequestInterstitial();
	}
	
	// Update is called once per frame
	void Update () {
	}
	/// <summary>
	/// Toggles music and saves the choice. Any stored value other than 0 takes the else branch, so
	/// a stored 2 resumes playback and rewrites the key to 0.
	/// </summary>
	public void musicButton(RectTransform image)
	{
		MSState.audioClipSound(0,0);
		print ("Music");
		if(PlayerPrefs.GetInt("Music") == 0 )
		{
			GameObject.Find ("BackgroundMusic").GetComponent<AudioSource>().Pause();
			GameObject.Find("SoundButton").gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("UI_buttons/soundoff_button");
			PlayerPrefs.SetInt ("Music",1);
		}
		else
		{
			GameObject.Find ("BackgroundMusic").GetComponent<AudioSource>().Play();
			GameObject.Find("SoundButton").gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("UI_buttons/soundon_button");
			PlayerPrefs.SetInt ("Music",0);
		}
	}

	public void settingBtnClick()
	{
		MSState.audioClipSound(0,0);
		// Stays disabled until settigAnimFinish runs, so a second click cannot add more
		// TweenPosition components while the current ones still run and let the GetComponent calls
		// below pick up a stale one.
		GameObject.Find ("SettingButton").GetComponent<Button> ().interactable = false;
		if (settingClick) 
		{
			settingClick = false;
				
			// Show branch: HomeButton moves from y 400 to 300 over 0.2 s with no delay, and
			// SoundButton from 400 to 200 after a 0.4 s delay, ending at 0.6 s.
			GameObject.Find ("HomeButton").AddComponent<TweenPosition> ();
			GameObject.Find ("HomeButton").GetComponent<TweenPosition> ().from = new Vector2 (260, 400);
			GameObject.Find ("HomeButton").GetComponent<TweenPosition> ().to = new Vector2 (260, 300);
			GameObject.Find ("HomeButton").GetComponent<TweenPosition> ().duration = 0.2f;
			GameObject.Find ("HomeButton").GetComponent<TweenPosition> ().enabled = true;

			GameObject.Find ("SoundButton").AddComponent<TweenPosition> ();
			GameObject.Find ("SoundButton").GetComponent<TweenPosition> ().from = new Vector2 (260, 400);
			GameObject.Find ("SoundButton").GetComponent<TweenPosition> ().to = new Vector2 (260, 200);
			GameObject.Find ("SoundButton").GetComponent<TweenPosition> ().duration = 0.2f;
			GameObject.Find ("SoundButton").GetComponent<TweenPosition> ().delay = 0.4f;
			GameObject.Find ("SoundButton").GetComponent<TweenPosition> ().enabled = true;

			// The finish callback goes on the tween that ends last (0.4 + 0.2 = 0.6 s), so both
			// components stay in place until both moves are done.
			GameObject.Find ("SoundButton").GetComponent<TweenPosition> ().AddOnFinished(settigAnimFinish);

		}
		else
		{
			settingClick = true;
			// Hide branch mirrors the show one: SoundButton ends first (0.2 + 0.2 = 0.4 s) and
			// HomeButton last (0.4 + 0.2 = 0.6 s), so here the callback is attached to HomeButton.
			GameObject.Find ("HomeButton").AddComponent<TweenPosition> ();
			GameObject.Find ("HomeButton").GetComponent<TweenPosition> ().from = new Vector2 (260, 300);
			GameObject.Find ("HomeButton").GetComponent<TweenPosition> ().to = new Vector2 (260, 400);
				
			GameObject.Find ("HomeButton").GetComponent<TweenPosition> ().AddOnFinished(settigAnimFinish);
			GameObject.Find ("HomeButton").GetComponent<TweenPosition> ().duration = 0.2f;
			GameObject.Find ("HomeButton").GetComponent<TweenPosition> ().delay = 0.4f;
			GameObject.Find ("HomeButton").GetComponent<TweenPosition> ().enabled = true;

			GameObject.Find ("SoundButton").AddComponent<TweenPosition> ();
			GameObject.Find ("SoundButton").GetComponent<TweenPosition> ().from = new Vector2 (260, 200);
			GameObject.Find ("SoundButton").GetComponent<TweenPosition> ().to = new Vector2 (260, 400);
			GameObject.Find ("SoundButton").GetComponent<TweenPosition> ().duration = 0.2f;
			GameObject.Find ("SoundButton").GetComponent<TweenPosition> ().delay = 0.2f;
			GameObject.Find ("SoundButton").GetComponent<TweenPosition> ().enabled = true;

		}
	}
	/// <summary>
	/// Runs when the later tween of a settings click ends: re-enables the settings button and
	/// removes both tween components so the next click works with freshly added ones.
	/// </summary>
	public void settigAnimFinish()
	{
		GameObject.Find ("SettingButton").GetComponent<Button> ().interactable = true;
		Destroy(GameObject.Find ("HomeButton").GetComponent<TweenPosition>());
		Destroy(GameObject.Find ("SoundButton").GetComponent<TweenPosition>());
	}

	public void SoundButton()
	{
		MSState.audioClipSound(0,0);
		// Flips the "Sound" preference between 0 and 1; any non-zero value becomes 0. Unlike
		// musicButton, it changes no audio source or sprite.
		if (PlayerPrefs.GetInt ("Sound") == 0)
			PlayerPrefs.SetInt ("Sound", 1);
		else
			PlayerPrefs.SetInt ("Sound", 0);
	}

	public void backButton()
	{
		MSState.audioClipSound(0,0);
		// Destroys these named objects before loading MainMenu, including the BackgroundMusic
		// object that Start and musicButton look up by name.
		Destroy (GameObject.Find ("BackgroundMusic"));
		Destroy (GameObject.Find ("AppTrackerAndroid"));
		Destroy (GameObject.Find ("Chartboost"));
		Application.LoadLevel ("MainMenu");
	}

	public void LoadLevel(int characterNo)
	{
		MSState.audioClipSound(0,0);
		// Writes the shared static state before the coroutine starts, since AnimDelay reads
		// CharacterSelect to pick which object to pulse.
		StaticVariables.CharacterSelect = characterNo;
		StaticVariables.gamePlayNo = 1;
		StartCoroutine("AnimDelay");
	}

	/// <summary>
	/// Pulses the chosen character: scale 1 to 1.1 over 0.15 s, a 0.01 s gap, then back to 1 over
	/// 0.03 s, destroying each tween after its wait so the next AddComponent starts clean. The
	/// pulse takes about 0.19 s; after a further 0.25 s FadeObject is activated and animated. A
	/// CharacterSelect outside 1 to 4 skips the pulse but still reaches the fade after 0.25 s.
	/// </summary>
	IEnumerator AnimDelay()
	{
		// A zero wait still suspends the coroutine, so the pulse starts no earlier than the next
		// frame.
		yield return new WaitForSeconds (0.0f);
		if(StaticVariables.CharacterSelect == 1)
		{
			GameObject.Find ("Character1").AddComponent<TweenScale> ();
			GameObject.Find ("Character1").GetComponent<TweenScale> ().from = new Vector2 (1, 1);
			GameObject.Find ("Character1").GetComponent<TweenScale> ().to = new Vector2 (1.1f, 1.1f);
			GameObject.Find ("Character1").GetComponent<TweenScale> ().duration = 0.15f;
			GameObject.Find ("Character1").GetComponent<TweenScale> ().enabled = true;
			yield return new WaitForSeconds (0.15f);
			Destroy(GameObject.Find ("Character1").GetComponent<TweenScale>());
			yield return new WaitForSeconds (0.01f);
			GameObject.Find ("Character1").AddComponent<TweenScale> ();
			GameObject.Find ("Character1").GetComponent<TweenScale> ().from = new Vector2 (1.1f, 1.1f);
			GameObject.Find ("Character1").GetComponent<TweenScale> ().to = new Vector2 (1f, 1f);
			GameObject.Find ("Character1").GetComponent<TweenScale> ().duration = 0.03f;
			GameObject.Find ("Character1").GetComponent<TweenScale> ().enabled = true;
			yield return new WaitForSeconds (0.03f);
			Destroy(GameObject.Find ("Character1").GetComponent<TweenScale>());
		}
		else if(StaticVariables.CharacterSelect == 2)
		{
			GameObject.Find ("Character2").AddComponent<TweenScale> ();
			GameObject.Find ("Character2").GetComponent<TweenScale> ().from = new Vector2 (1, 1);
			GameObject.Find ("Character2").GetComponent<TweenScale> ().to = new Vector2 (1.1f, 1.1f);
			GameObject.Find ("Character2").GetComponent<TweenScale> ().duration = 0.15f;
			GameObject.Find ("Character2").GetComponent<TweenScale> ().enabled = true;
			yield return new WaitForSeconds (0.15f);
			Destroy(GameObject.Find ("Character2").GetComponent<TweenScale>());
			yield return new WaitForSeconds (0.01f);
			GameObject.Find ("Character2").AddComponent<TweenScale> ();
			GameObject.Find ("Character2").GetComponent<TweenScale> ().from = new Vector2 (1.1f, 1.1f);
			GameObject.Find ("Character2").GetComponent<TweenScale> ().to = new Vector2 (1f, 1f);
			GameObject.Find ("Character2").GetComponent<TweenScale> ().duration = 0.03f;
			GameObject.Find ("Character2").GetComponent<TweenScale> ().enabled = true;
			yield return new WaitForSeconds (0.03f);
			Destroy(GameObject.Find ("Character2").GetComponent<TweenScale>());
		}
		else if(StaticVariables.CharacterSelect == 3)
		{
			GameObject.Find ("Character3").AddComponent<TweenScale> ();
			GameObject.Find ("Character3").GetComponent<TweenScale> ().from = new Vector2 (1, 1);
			GameObject.Find ("Character3").GetComponent<TweenScale> ().to = new Vector2 (1.1f, 1.1f);
			GameObject.Find ("Character3").GetComponent<TweenScale> ().duration = 0.15f;
			GameObject.Find ("Character3").GetComponent<TweenScale> ().enabled = true;
			yield return new WaitForSeconds (0.15f);
			Destroy(GameObject.Find ("Character3").GetComponent<TweenScale>());
			yield return new WaitForSeconds (0.01f);
			GameObject.Find ("Character3").AddComponent<TweenScale> ();
			GameObject.Find ("Character3").GetComponent<TweenScale> ().from = new Vector2 (1.1f, 1.1f);
			GameObject.Find ("Character3").GetComponent<TweenScale> ().to = new Vector2 (1f, 1f);
			GameObject.Find ("Character3").GetComponent<TweenScale> ().duration = 0.03f;
			GameObject.Find ("Character3").GetComponent<TweenScale> ().enabled = true;
			yield return new WaitForSeconds (0.03f);
			Destroy(GameObject.Find ("Character3").GetComponent<TweenScale>());
		}
		else if(StaticVariables.CharacterSelect == 4)
		{
			GameObject.Find ("Character4").AddComponent<TweenScale> ();
			GameObject.Find ("Character4").GetComponent<TweenScale> ().from = new Vector2 (1, 1);
			GameObject.Find ("Character4").GetComponent<TweenScale> ().to = new Vector2 (1.1f, 1.1f);
			GameObject.Find ("Character4").GetComponent<TweenScale> ().duration = 0.15f;
			GameObject.Find ("Character4").GetComponent<TweenScale> ().enabled = true;
			yield return new WaitForSeconds (0.15f);
			Destroy(GameObject.Find ("Character4").GetComponent<TweenScale>());
			yield return new WaitForSeconds (0.01f);
			GameObject.Find ("Character4").AddComponent<TweenScale> ();
			GameObject.Find ("Character4").GetComponent<TweenScale> ().from = new Vector2 (1.1f, 1.1f);
			GameObject.Find ("Character4").GetComponent<TweenScale> ().to = new Vector2 (1f, 1f);
			GameObject.Find ("Character4").GetComponent<TweenScale> ().duration = 0.03f;
			GameObject.Find ("Character4").GetComponent<TweenScale> ().enabled = true;
			yield return new WaitForSeconds (0.03f);
			Destroy(GameObject.Find ("Character4").GetComponent<TweenScale>());
		}
		yield return new WaitForSeconds (0.25f);
		FadeObject.SetActive(true);
		FadeObject.GetComponent<EasyTween>().OpenCloseObjectAnimation();
	}
	
	/// <summary>
	/// Creates a new interstitial and starts loading it, replacing the previous static reference.
	/// </summary>
	public void RequestInterstitial()
	{
		print("ReqAdmob");
		string adUnitId = "YOUR_ADMOB_INTERSTITIAL_AD_UNIT_ID";
		interstitial = new InterstitialAd(adUnitId);
		
		AdRequest request = new AdRequest.Builder().Build();
		interstitial.LoadAd(request);
		
	}
	// For admob ad(s)
	public void LoadScene()
	{
		// Runs ShowInterstitial, then loads StoryScene whichever branch was taken there.
		ShowInterstitial ();
		Application.LoadLevel ("StoryScene");
	}
	
	public void ShowInterstitial()
	{
		// interstitial is only assigned by RequestInterstitial, so Start or an earlier request
		// must have run. After a show, a fresh request is made so the next call has an ad loading;
		// with nothing loaded, the call goes to AlternateAdCall with "AdFail" instead.
		if (interstitial.IsLoaded())
		{
			print ("tester123");
			interstitial.Show();
			RequestInterstitial ();
		}
		else
		{
			print ("tester");
			AlternateAdCall.CallInterstitialAd("AdFail");
		}
	}
}
