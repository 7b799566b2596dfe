/*
 * For slot 9, sends ShareStage with 9 to this object's components, but only when
 * StageListAct._GetStageInfo(9) is above 0.
 */
using UnityEngine;

public class Btn_StageList_10 : MonoBehaviour
{
		// 再生リスト 10選択
		public virtual void BtnAction ()
		{
				//ステージのセーブデータ判定
				int num = 9;
				StageListAct script = (StageListAct)FindObjectOfType (typeof(StageListAct));
				if (script._GetStageInfo (num) > 0) {
						SendMessage ("ShareStage", num);
				}
		}
		
		public virtual void Main ()
		{
		}
}
