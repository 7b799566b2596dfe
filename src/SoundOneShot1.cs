/*
 * Plays one of two effect clips loaded from Resources and ignores a repeat of the same clip until
 * about ten fixed steps have passed.
 */
using UnityEngine;

public class SoundOneShot1 : MonoBehaviour {
	AudioClip[]	otherClip;
	int		prevAudio = -1;
	int		fixedCnt;

	// Use this for initialization
	void Start () {
		otherClip = new AudioClip[2];
		otherClip[0] = (AudioClip)Resources.Load ("Sounds/Effect/button", typeof(AudioClip));
		otherClip[1] = (AudioClip)Resources.Load ("Sounds/Effect/bubble", typeof(AudioClip));
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// The counter clears the last index on the eleventh fixed step after a play, when it first
	/// exceeds 10.
	/// </summary>
	void FixedUpdate()
	{
		if(prevAudio > -1)
		{
			fixedCnt++;
			if(fixedCnt > 10)
			{
				fixedCnt = 0;
				prevAudio = -1;
			}
		}
	}

	public void EffectSnd(int num)
	{
		// A different index plays at once; index 0 is the button clip and 1 the bubble clip.
		if(prevAudio != num)
		{
			audio.PlayOneShot(otherClip[num]);
			prevAudio = num;
			fixedCnt = 0;
		}
	}
}
