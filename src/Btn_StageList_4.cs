/*
 * For slot 3, sends ShareStage with 3 to this object's components, but only when
 * StageListAct._GetStageInfo(3) is above 0.
 */
using UnityEngine;

public class Btn_StageList_4 : MonoBehaviour
{
		// 再生リスト 4 選択
		public virtual void BtnAction ()
		{
				//ステージのセーブデータ判定
				int num = 3;
				StageListAct script = (StageListAct)FindObjectOfType (typeof(StageListAct));
				if (script._GetStageInfo (num) > 0) {
						SendMessage ("ShareStage", num);
				}
		}
		
		public virtual void Main ()
		{
		}
}
