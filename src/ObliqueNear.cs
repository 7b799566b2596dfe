/*
 * Each frame before culling, replaces the camera's near clip plane with a plane through the
 * position of plane whose normal is world down. OnPreCull expresses that plane in camera space,
 * and CalculateObliqueMatrix rewrites the projection's third row so clipping follows it.
 */
using System;
using UnityEngine;

/*
 *	オブリークカメラのアタッチ
	カメラを基準に「常設ポイントがあれば」、そこの横にちょうど面が来るように
*/
public class ObliqueNear : MonoBehaviour
{
	
	public Transform plane;
	
	//カメラ座標系垂直面ベクトルを法線とする
	
	public virtual Matrix4x4 CalculateObliqueMatrix (Matrix4x4 projection, Vector4 clipPlane)
	{
		//「斜めオブジェクトを除けば」立方体の右上奥から順に列挙する
		Vector4 q = projection.inverse * new Vector4 (Mathf.Sign (clipPlane.x), Mathf.Sign (clipPlane.y), 1, 1);
		// Scales the plane so the frustum corner q, opposite the plane, keeps depth 1 after the
		// rewrite.
		Vector4 c = clipPlane * (2 / Vector4.Dot (clipPlane, q));
		//Clip Planeの投影変更ベクトルの作成
		// third row = clip plane - fourth row
		projection [2] = c.x - projection [3];
		projection [6] = c.y - projection [7];
		projection [10] = c.z - projection [11];
		projection [14] = c.w - projection [15];
	
		return projection;
	}

	//プリクリップ直前処理
	public virtual void OnPreCull ()
	{
		//コンポーネントで持っているカメラから、内部パラメータを受ける
		Matrix4x4 projection = camera.projectionMatrix;
		//カメラフレームの射影行列を受ける
		Matrix4x4 worldToCamera = camera.worldToCameraMatrix;
		Vector3 pos = worldToCamera.MultiplyPoint (plane.position);
		//平面での法線行列を受ける
		Vector3 normal = worldToCamera.MultiplyVector (-Vector3.up);
		normal.Normalize ();
		//平面で面積決定式を受ける「ベクトル内積距離＝プレーン」
		Vector4 clipPlane = normal;
		// w makes the plane pass through pos.
		clipPlane.w = -Vector3.Dot (normal, pos);
		camera.projectionMatrix = CalculateObliqueMatrix (projection, clipPlane);
	}
}
