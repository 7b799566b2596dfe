using System;
using UnityEngine;
using Boo.Lang.Runtime;
[Serializable]
public class RockState : MonoBehaviour
{
    public int coin;

    public virtual void Start()
    {
        ((TextMesh)this.transform.Find("lockIcon/lockCost/Cost").GetComponent(typeof(TextMesh))).text = RuntimeServices.op_Addition(string.Empty, coin);
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
