/*
 * When MB00 enters this trigger, enables two consecutive entries of partGroup and disables the
 * rest.
 */
using UnityEngine;

[System.Serializable]
public class hideStagePart : MonoBehaviour
{
    public GameObject[] partGroup;
    public int showPartSelect;

    public virtual void OnTriggerEnter(Collider other)
    {
        int i = 0;

        if (other.name == "MB00")
        {
            for (i = 0; i < partGroup.Length; i++)
            {

                // For example, with showPartSelect 2 and five parts, entries 2 and 3 turn on and
                // entries 0, 1 and 4 turn off.
                if (i == showPartSelect || i == showPartSelect + 1)
                {
                    partGroup[i].SetActiveRecursively(true);
                }
                else
                {
                    partGroup[i].SetActiveRecursively(false);
                }
            }
        }
    }

    public virtual void Update()
    {
    }

}
