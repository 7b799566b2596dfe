/*
 * Plays short effect clips by index and ignores a repeat of the same index while it is recent.
 * Start fills the twelve-clip table, EffectSnd plays from it and records the index, and
 * FixedUpdate releases that record after eleven fixed steps.
 */
using UnityEngine;

/// <summary>
/// Small sounds
/// </summary>
[System.Serializable]
public class SoundOneShot : MonoBehaviour {
    AudioClip[] otherClip;
    int prevAudio;
    /// <summary>
    /// Count of FixedUpdate
    /// </summary>
    int fixedCnt;

    public virtual void Start() {
        // EffectSnd indexes this table, so it must run after Start, with num from 0 to 11.
        otherClip = new AudioClip[12];
        otherClip[0] = (AudioClip) Resources.Load("Sounds/Effect/speedUp", typeof(AudioClip));
        otherClip[1] = (AudioClip) Resources.Load("Sounds/Effect/SuperTubo", typeof(AudioClip));
        otherClip[2] = (AudioClip) Resources.Load("Sounds/Effect/slow", typeof(AudioClip));
        otherClip[3] = (AudioClip) Resources.Load("Sounds/Effect/Jump", typeof(AudioClip));
        otherClip[4] = (AudioClip) Resources.Load("Sounds/Effect/collision", typeof(AudioClip));
        otherClip[5] = (AudioClip) Resources.Load("Sounds/Effect/cosOut", typeof(AudioClip));
        otherClip[6] = (AudioClip) Resources.Load("Sounds/Effect/Clear", typeof(AudioClip));
        otherClip[7] = (AudioClip) Resources.Load("Sounds/Effect/wrapIn", typeof(AudioClip));
        otherClip[8] = (AudioClip) Resources.Load("Sounds/Effect/bubble", typeof(AudioClip));
        otherClip[9] = (AudioClip) Resources.Load("Sounds/Effect/IceBreak", typeof(AudioClip));
        otherClip[10] = (AudioClip) Resources.Load("Sounds/Effect/collision", typeof(AudioClip));
        otherClip[11] = (AudioClip) Resources.Load("Sounds/Effect/coin8", typeof(AudioClip));
    }

    public virtual void Update() {
    }

    public virtual void FixedUpdate() {
        // Counting runs only while an index is held; prevAudio starts at 0, so index 0 is also
        // held for the first eleven steps.
        if (prevAudio > -1) {
            this.fixedCnt++;
            if (fixedCnt > 10) {
                fixedCnt = 0;
                prevAudio = -1;
            }
        }
    }

    public virtual void EffectSnd( int num) {
        // Another index plays at once and restarts the count; the same index waits for release.
        if (prevAudio != num) {
            this.audio.PlayOneShot(otherClip[num]);
            prevAudio = num;
            fixedCnt = 0;
        }
    }

    public virtual void Main() {
    }
}
