/*
 * Switches this object's AudioSource between two clips: CountStart stops whatever is playing and
 * plays otherClip[0], and CountEnd does the same with otherClip[1].
 */
using UnityEngine;

[System.Serializable]
public class CountSounds : MonoBehaviour
{
	//===============================================================================
	//  Init
	//===============================================================================
    public AudioClip[] otherClip;
    
	//===============================================================================
	//  Hierarchy Status Method
	//===============================================================================
   	//===============================================================================
    public void Update ()
    {
	}
   	
	//===============================================================================
    public void CountStart ()
    {
    	// Stopping first cuts off the earlier sound, so the new clip starts at once.
    	audio.Stop();
    	
		audio.clip = otherClip[0];
		audio.Play();
    }
   
	//===============================================================================
    public void CountEnd ()
    {
    	audio.Stop();
    	
		audio.clip = otherClip[1];
		audio.Play();
    }
   	
	//===============================================================================
	//  End Method
	//===============================================================================
}
