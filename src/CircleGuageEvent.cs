/*
 * Ends an event by starting TutorialRun's PlayEventHit coroutine on the TutorialRun instance and
 * then destroying this object. Because the coroutine runs on TutorialRun, destroying this object
 * right afterwards does not stop it.
 */
using UnityEngine;

[System.Serializable]
public class CircleGuageEvent : MonoBehaviour
{
	//===============================================================================
	//  Setup Method
	//===============================================================================
    public void Start ()
    {
        
    }
   	
	//===============================================================================
    public void Update ()
    {
	}
	
	//===============================================================================
    public void EndEvent()
    {
        
        TutorialRun script = (TutorialRun)FindObjectOfType(typeof(TutorialRun));
        script.StartCoroutine(script.PlayEventHit());
        
        Destroy(this.gameObject);
    }
	
	//===============================================================================
	//  End Method
	//===============================================================================
}
