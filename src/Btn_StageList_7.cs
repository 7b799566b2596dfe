/*
 * For slot 6, sends ShareStage with 6 to this object's components, but only when
 * StageListAct._GetStageInfo(6) is above 0.
 */
using UnityEngine;

public class Btn_StageList_7 : MonoBehaviour
{
		// 再生リスト 7 選択
		public virtual void BtnAction ()
		{
				//ステージのセーブデータ判定
				int num = 6;
				StageListAct script = (StageListAct)FindObjectOfType (typeof(StageListAct));
				if (script._GetStageInfo (num) > 0) {
						SendMessage ("ShareStage", num);
				}
		}
		
		public virtual void Main ()
		{
		}
}
