/*
 * Moves this object toward camPoint[camMove] in FixedUpdate. moveCamTo picks the target and
 * restarts the timing.
 */
using UnityEngine;

[System.Serializable]
public class bgCamMove : MonoBehaviour
{
    public Transform[] camPoint;
    public float speed;
    private int camMove;
    private float moveStart;

    public bgCamMove()
    {
        speed = 0.2f;
    }

    public virtual void moveCamTo(int to)
    {
        moveStart = Time.time;
        camMove = to;
    }

    public virtual void FixedUpdate()
    {
        if (camMove > -1 && camMove < camPoint.Length)
        {
            // The blend factor grows from 0 with time since moveCamTo. At speed 0.2 it reaches 1
            // after five seconds, when the object lands on the target.
            transform.rotation = Quaternion.Lerp(transform.rotation, camPoint[camMove].rotation, (Time.time - moveStart) * speed);
            transform.position = Vector3.Lerp(transform.position, camPoint[camMove].position, (Time.time - moveStart) * speed);
        }
    }
}
