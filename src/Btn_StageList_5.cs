/*
 * For slot 4, sends ShareStage with 4 to this object's components, but only when
 * StageListAct._GetStageInfo(4) is above 0.
 */
using UnityEngine;

public class Btn_StageList_5 : MonoBehaviour
{
		// 再生リスト 5 選択
		public virtual void BtnAction ()
		{
				//ステージのセーブデータ判定
				int num = 4;
				StageListAct script = (StageListAct)FindObjectOfType (typeof(StageListAct));
				if (script._GetStageInfo (num) > 0) {
						SendMessage ("ShareStage", num);
				}
		}
		
		public virtual void Main ()
		{
		}
}
