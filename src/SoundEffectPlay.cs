/*
 * Plays one of seven public clips by index through the object's audio source. audioClipSound
 * stores the index and schedules audioplaysound by name after the delay; indices 0 to 6 map to
 * clips and others play nothing.
 */
using UnityEngine;

public class SoundEffectPlay : MonoBehaviour {
	public AudioClip buttonSound ;
	public AudioClip HeartBeat ;
	public AudioClip thermometer ;
	public AudioClip TissueRubbing ;
	public AudioClip LightAttach ;
	public AudioClip dropperSound ;
	public AudioClip click ;

	/// <summary>
	/// Holds only the latest index, so if a second call comes before a delayed one fires, both play
	/// the second clip.
	/// </summary>
	int number ;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void audioClipSound(int no,float delay)
	{
		number = no ;
		Invoke ("audioplaysound",delay);
	}

	public void audioplaysound()
	{
		if (number == 0) 
		{
			audio.PlayOneShot (buttonSound);
		}
		else if (number == 1) 
		{
			audio.PlayOneShot (HeartBeat);
		}
		else if (number == 2) 
		{
			audio.PlayOneShot (thermometer);
		}
		else if (number == 3) 
		{
			audio.PlayOneShot (TissueRubbing);
		}
		else if (number == 4) 
		{
			audio.PlayOneShot (LightAttach);
		}
		else if (number == 5) 
		{
			audio.PlayOneShot (dropperSound);
		}
		else if (number == 6) 
		{
			audio.PlayOneShot (click);
		}

	}

}
