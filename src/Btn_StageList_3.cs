/*
 * For slot 2, sends ShareStage with 2 to this object's components, but only when
 * StageListAct._GetStageInfo(2) is above 0.
 */
using UnityEngine;

public class Btn_StageList_3 : MonoBehaviour
{
		// 再生リスト 3 選択
		public virtual void BtnAction ()
		{
				//ステージのセーブデータ判定
				int num = 2;
				StageListAct script = (StageListAct)FindObjectOfType (typeof(StageListAct));
				if (script._GetStageInfo (num) > 0) {
						SendMessage ("ShareStage", num);
				}
		}
		
		public virtual void Main ()
		{
		}
}
