/*
 * For slot 1, sends ShareStage with 1 to this object's components, but only when
 * StageListAct._GetStageInfo(1) is above 0.
 */
using UnityEngine;

public class Btn_StageList_2 : MonoBehaviour
{
		// 再生リスト ２　選択
		public virtual void BtnAction ()
		{
				//ステージのセーブデータ判定
				int num = 1;
				StageListAct script = (StageListAct)FindObjectOfType (typeof(StageListAct));
				if (script._GetStageInfo (num) > 0) {
						SendMessage ("ShareStage", num);
				}
		}
		
		public virtual void Main ()
		{
		}
}
