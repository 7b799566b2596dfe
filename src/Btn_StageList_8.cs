/*
 * For slot 7, sends ShareStage with 7 to this object's components, but only when
 * StageListAct._GetStageInfo(7) is above 0.
 */
using UnityEngine;

public class Btn_StageList_8 : MonoBehaviour
{
		// 再生リスト 8 選択
		public virtual void BtnAction ()
		{
				//ステージのセーブデータ判定
				int num = 7;
				StageListAct script = (StageListAct)FindObjectOfType (typeof(StageListAct));
				if (script._GetStageInfo (num) > 0) {
						SendMessage ("ShareStage", num);
				}
		}
		
		public virtual void Main ()
		{
		}
}
