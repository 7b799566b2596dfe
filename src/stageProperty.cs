using UnityEngine;

/**
*	ステージごとに持つべき共通の設定項目
	ゴール時間のリセット設定
*/

public class stageProperty : MonoBehaviour
{

	public float[] timeLimit = new float[] {20f, 25f, 30f, 35f};
	
	/*
	ゴール時間の指定
	小：金色
	中：銀色
	大：銅色
	限界：透明
	・・・と解釈
	初期値としては20秒
	それ以上の場合は最後の数値
	（４つ未満であれば、それを超えた時に、ということ）
	単位は1/100秒
	*/
	public bool isThisPartActive;
	// Use this for initialization


	public virtual void Start ()
	{
		ResultAct resultAct = ((ResultAct)FindObjectOfType (typeof(ResultAct)));
		for (int i = 0; i < timeLimit.Length; i++) {
			// Seconds to hundredths, so 20f becomes 2000; rankRecord needs at least as many slots
			// as timeLimit.
			resultAct.rankRecord [i] = ((int)(timeLimit [i] * 100));//現在は一階層のみ対応なので、配列分を初期化する
		}
	}

}
