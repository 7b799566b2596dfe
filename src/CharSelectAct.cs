/*
 * Drives the character selection panel. Start works out four Y positions for the check icon
 * relative to the panel, moves the icon to Global.charNumber, and then reads whether the
 * unlockable character is open. LoadChar either hides the lock and coin-unlock objects or writes
 * the coin price into the unlock label. EndCharScene saves the chosen character number under
 * CharNum and destroys the panel.
 */
using UnityEngine;

[System.Serializable]
public class CharSelectAct : MonoBehaviour
{
	//===============================================================================
	//  Init
	//===============================================================================
    Transform CheckObj;

    Transform UnlockObj;
    Transform UnlockCoinObj;

    /// <summary>
    /// Indexed by character number, so CharSelect only accepts 0 to 3.
    /// </summary>
    float[] checkPosY = new float[4];

    int charIsOpen;

	//===============================================================================
	//  Setup Method
	//===============================================================================
    public void Start ()
    {
        checkPosY[0] = transform.position.y + 0.17753f;
        // Works out to y + 0.0244, written as two separate offsets.
        checkPosY[1] = (transform.position.y + 0.0594f) - 0.035f;
        checkPosY[2] = transform.position.y - 0.05745f;
        checkPosY[3] = transform.position.y - 0.17558f;

        CheckObj = transform.Find("checkIcon");

        // Must come after CheckObj is found, because CharSelect moves it.
        CharSelect(Global.charNumber);

        //---------------------------

        UnlockObj = transform.Find("charIcon02/lockIconAnchor");
        UnlockCoinObj = transform.Find("charIcon02/unlockByCoin");

        LoadChar();

        //---------------------------
    }
    
	//===============================================================================
    public void CharSelect(int num)
    {
        float ty = checkPosY[num];
        
        Vector3 tempPos = CheckObj.position;
        tempPos.y = ty;
        
        CheckObj.position = tempPos;
    }

    //===============================================================================
    public void EndCharScene()
    {
        PlayerPrefs.SetInt("CharNum",Global.charNumber);
        
         Destroy(this.gameObject);
    }

    //===============================================================================
    public void LoadChar()
    {
		// A missing key reads as 0, so the character stays locked until a value above zero is
		// stored.
		charIsOpen = PlayerPrefs.GetInt("Player_0");
		
		if(charIsOpen > 0){
            Global.charIsPlay_0 = true;
            
            UnlockObj.gameObject.SetActiveRecursively(false);
            UnlockCoinObj.gameObject.SetActiveRecursively(false);
        }else{
            Global.charIsPlay_0 = false;
            ((TextMesh)UnlockCoinObj.Find("unlockCoinNum").GetComponent(typeof(TextMesh))).text = "" + Global.char_0;
        }
        
    }//LoadChar()
    
    //===============================================================================
	//  End Method
	//===============================================================================
}
