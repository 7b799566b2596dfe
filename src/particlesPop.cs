/*
 * Plays the audio source's own clip and spawns a particle prefab at its paired point, using one
 * shared index into two inspector arrays.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class particlesPop : MonoBehaviour
{
    public virtual void popParticle(int no)
    {
        if (no < particleOBJ.Length)
        {
            audio.PlayOneShot(audio.clip);
            Transform particle = (Transform)
                UnityEngine.Object.Instantiate(
                    particleOBJ[no],
                    particlePoint[no].transform.position,
                    particlePoint[no].transform.rotation
                );
            // The particle is parented to the point's parent, so it moves with that object rather
            // than with the point itself.
            particle.parent = particlePoint[no].parent;
        }
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }

    public Transform[] particleOBJ;
    public Transform[] particlePoint;
}
