/*
 * Switches this object's AudioSource to the clip at the given index, stopping and restarting
 * playback only when that clip's name differs from the one already set.
 */
using UnityEngine;

[System.Serializable]
public class BGSoundsAct : MonoBehaviour {
	public AudioClip[] BGSoundSnd;
    public BGSoundsAct() {
    }
    public virtual void Start() {
    }
    public virtual void Update() {
    }
    public virtual void BGSnd(int num) {
        if (BGSoundSnd[num].name != audio.clip.name) {
            audio.Stop();
            audio.clip = BGSoundSnd[num];
            audio.Play();
        }
    }
}
