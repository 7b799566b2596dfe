/*
 * For slot 8, sends ShareStage with 8 to this object's components, but only when
 * StageListAct._GetStageInfo(8) is above 0.
 */
using UnityEngine;

public class Btn_StageList_9 : MonoBehaviour
{ 
		// 再生リスト 9　選択
		public virtual void BtnAction ()
		{
				//ステージのセーブデータ判定
				int num = 8;
				StageListAct script = (StageListAct)FindObjectOfType (typeof(StageListAct));
				if (script._GetStageInfo (num) > 0) {
						SendMessage ("ShareStage", num);
				}
		}
		
		public virtual void Main ()
		{
		}
}
