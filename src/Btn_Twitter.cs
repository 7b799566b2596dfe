/*
 * Looks up the scene's UI_Main once when the button starts.
 */
using UnityEngine;

[System.Serializable]
public class Btn_Twitter : MonoBehaviour
{
	/// <summary>
	/// Filled in Start from the first UI_Main found, or null if the scene has none.
	/// </summary>
	UI_Main UIScript;
	
	//===============================================================================
    public void Start ()
    {
        UIScript =  (UI_Main)FindObjectOfType(typeof(UI_Main));;
    }
   	
	//===============================================================================
    public void BtnAction()
    {
    }
}
