/*
 * Counts how many MB00 colliders are inside this trigger in Global.isBubbleStopIOCount.
 */
using UnityEngine;

[System.Serializable]
public class bubbleCamOut : MonoBehaviour
{
    public virtual void OnTriggerEnter(Collider other)
    {

        if (other.name == "MB00")
        {
            Global.isBubbleStopIOCount += 1; ;
        }

    }

    public virtual void OnTriggerExit(Collider other)
    {
        if (other.name == "MB00")
        {
            Global.isBubbleStopIOCount -= 1; ;
        }


        // An exit without a matching entry would drive the count negative, so it is floored at 0.
        if(Global.isBubbleStopIOCount < 0)
            Global.isBubbleStopIOCount = 0;
    }

    public virtual void Update()
    {
    }

}
