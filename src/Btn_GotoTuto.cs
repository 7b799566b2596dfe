/*
 * Sets land 200, level 0 and stage 0 in Global, then loads the tutorial scene.
 */
using UnityEngine;

public class Btn_GotoTuto : MonoBehaviour
{
    public virtual void  BtnAction ()
    {
        Global.landNum = 200; Global.levelNum = 0; Global.stageNum = 0;
        Application.LoadLevel("tutorial01");
    }
}
