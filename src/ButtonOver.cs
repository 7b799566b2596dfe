using UnityEngine;

[System.Serializable]
public class ButtonOver : MonoBehaviour
{
	
	//버튼이 off 상태의 이미지
	public Texture BtnUpImg;
	
	//버튼이 on 상태의 이미지		
	private Texture BtnBackup;
	
	//===============================================================================
	public void Start()
	{
		//버튼이 on 상태가 아닌 이미지 지정
		BtnBackup = renderer.material.mainTexture;
	}
	

	//***********************************************************************************
	// 버튼 위에 마우스가 있을 때 호출.
	
	//===============================================================================	
    public void OverImg()
    {    	
      	// The hover sound comes from the parent's AudioSource.
      	transform.parent.audio.Play();
  
       	// Shows the hover image while the pointer is over the button.
       	renderer.material.mainTexture = BtnUpImg;
    }
    
	//===============================================================================	
    public void BasicImg()
    {
        renderer.material.mainTexture = BtnBackup;
    }
    
	//===============================================================================	
    public void Execution()
    {
        // Forwards the click to every BtnAction on this GameObject.
        SendMessage ("BtnAction");
    }
}
