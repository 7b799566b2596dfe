/*
 * Scrolls materialSource's main texture along v at scrollSpeed, wrapping the offset with modulo 1.
 */
using UnityEngine;
				
public class textureTileAnimationOtherAxis : MonoBehaviour
{		
	
	public Material materialSource;
	public float scrollSpeed = 0.5f;
	
	public virtual void FixedUpdate ()
	{
		float offset = Time.time * scrollSpeed;
		offset %= 1;
		materialSource.mainTextureOffset = new Vector2 (0, offset);
	}
}
