/*
 * Frees unused assets on Awake. Then, half a second after Start, it instantiates three message
 * prefabs and, a tenth of a second later, four particle prefabs from Resources. The created
 * instances are neither kept nor destroyed here.
 */
using System;
using System.Collections;
using UnityEngine;
[System.Serializable]
public class PreLoading : MonoBehaviour
{

    public virtual void Awake()
    {
        // Awake runs before Start, so unloading finishes before the coroutine creates any
        // instance.
        Resources.UnloadUnusedAssets();
    }

    public virtual void Start()
    {
        StartCoroutine(this.WaitInstantiate());
    }

    public virtual IEnumerator WaitInstantiate()
    {
        yield return new WaitForSeconds(0.5f);
        UnityEngine.Object.Instantiate(Resources.Load("message/jumpUpMessage", typeof(Transform)));
        UnityEngine.Object.Instantiate(Resources.Load("message/slowDownMessage", typeof(Transform)));
        UnityEngine.Object.Instantiate(Resources.Load("message/superTurboMessage", typeof(Transform)));

        // The particle prefabs come in a second batch after a short extra wait.
        yield return new WaitForSeconds(0.1f);
        UnityEngine.Object.Instantiate(Resources.Load("particles/particleIce", typeof(Transform)));
        UnityEngine.Object.Instantiate(Resources.Load("particles/particleActive", typeof(Transform)));
        UnityEngine.Object.Instantiate(Resources.Load("particles/particleBumpStar", typeof(Transform)));
        UnityEngine.Object.Instantiate(Resources.Load("particles/particleGoal", typeof(Transform)));
    }

    public virtual void Main()
    {
    }
}
