/*
 * For slot 0, sends ShareStage with 0 to this object's components, but only when
 * StageListAct._GetStageInfo(0) is above 0.
 */
using UnityEngine;

public class Btn_StageList_1 : MonoBehaviour
{
		// 再生リスト　１選択
		public virtual void BtnAction ()
		{		
				//ステージのセーブデータ判定
				int num = 0;
				StageListAct script = (StageListAct)FindObjectOfType (typeof(StageListAct));
				if (script._GetStageInfo (num) > 0) {
						SendMessage ("ShareStage", num);
				}
		}
		
		public virtual void Main ()
		{
		}
}
