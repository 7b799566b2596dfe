/*
 * Forwards an execution request as a BtnAction message to this GameObject's components.
 */
using UnityEngine;

[System.Serializable]
public class ButtonNoOver : MonoBehaviour
{
	//===============================================================================
    public void Execution()
    {
        SendMessage ("BtnAction");
    }
}
