/*
 * For slot 5, sends ShareStage with 5 to this object's components, but only when
 * StageListAct._GetStageInfo(5) is above 0.
 */
using UnityEngine;

public class Btn_StageList_6 : MonoBehaviour
{
		// 再生リスト6 選択
		public virtual void BtnAction ()
		{
				//ステージのセーブデータ判定
				int num = 5;
				StageListAct script = (StageListAct)FindObjectOfType (typeof(StageListAct));
				if (script._GetStageInfo (num) > 0) {
						SendMessage ("ShareStage", num);
				}
		}
		
		public virtual void Main ()
		{
		}
}
