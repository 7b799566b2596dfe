using UnityEngine;

[System.Serializable]
public class ButtonOver1 : MonoBehaviour
{
	
	public Texture BtnUpImg;		//버튼이 off 상태의 이미지
			
	private Texture BtnBackup;		//버튼이 on 상태의 이미지
	

	public void Start() {
		// The texture the button starts with is kept so BasicImg can restore it after hover.
		BtnBackup = renderer.material.mainTexture;		//버튼이 on 상태가 아닌 이미지 지정
	}
	
    public void OverImg()
    {
    	
    	SoundOneShot1 script =  (SoundOneShot1)FindObjectOfType(typeof(SoundOneShot1));;
    	// Hover sound effect 0 is played through the shared SoundOneShot1 instead of a parent
    	// AudioSource.
    	script.EffectSnd(0);
      	
        renderer.material.mainTexture = BtnUpImg;
    }
	public void BasicImg()
    {
        renderer.material.mainTexture = BtnBackup;
    }
	
    public void Execution()
    {
        SendMessage ("BtnAction");
    }
}
