/*
 * Button handler whose only action is playing its parent's audio.
 */
using UnityEngine;

public class Btn_GotoMaraton_4 : MonoBehaviour
{
    public virtual void BtnAction() {
        this.gameObject.transform.parent.audio.Play();
    }
}
