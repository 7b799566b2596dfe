/*
 * Forwards trigger entries to the AccCorrect set through setAccel. The other collider's parent
 * transform is passed, with section 1 for tag dControlA and 2 for dControlB.
 */
using UnityEngine;

[System.Serializable]
public class dCorrection : MonoBehaviour
{
    private AccCorrect accelComponent;

    public virtual void setAccel(AccCorrect acc)
    {
        accelComponent = acc;
    }

    public virtual void reset()
    {
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.tag == "dControlA")
        {
            // setAccel must have been called first, or accelComponent is still null here.
            accelComponent.guessDCSection(other.collider.transform.parent, 1);
        }

        if (other.tag == "dControlB")
        {
            accelComponent.guessDCSection(other.collider.transform.parent, 2);
        }
    }
}
