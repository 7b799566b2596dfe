using UnityEngine;

[System.Serializable]
public class displayTimer : MonoBehaviour
{
	public Transform timeSource;
	private RunRun RunScript;

	public virtual void Start()
	{
		RunScript = (RunRun)timeSource.GetComponent(typeof(RunRun));
	}

	//text로 TextMesh만듬 안에 티모쉬가 텍스트라는 변수만듬
	private TextMesh text
	{
		get
		{
			return (TextMesh)GetComponent(typeof(TextMesh));
		}
	}

	public virtual void Update()
	{
		//텍스트에 누적시간을 표시
		text.text = RunScript._GetStrTime();
	}
}
