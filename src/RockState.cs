/*
 * Shows the inspector-set coin value as text on the lockIcon/lockCost/Cost child at start.
 */
using System;
using UnityEngine;
[Serializable]
public class RockState : MonoBehaviour
{
    public int coin;

    public virtual void Start()
    {
        ((TextMesh)this.transform.Find("lockIcon/lockCost/Cost").GetComponent(typeof(TextMesh))).text = "" + coin;
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
