/*
 * Copies control method, sensitivity and volume from Global into PlayerPrefs keys.
 */
using UnityEngine;

public class SavePref : MonoBehaviour {
	public void SettingSave()
	{
		PlayerPrefs.SetInt("ControlMethod", Global.controlMethod);
		PlayerPrefs.SetInt("Sensitivity", Global.SensValue);
		PlayerPrefs.SetFloat("Volume", Global.volumeValue);
			
	}
}
