/*
 * Test helper: pressing C destroys the dummy and spawns the explosion prefab one unit above the
 * dummy, rotated like the hero.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class particleTestScript : MonoBehaviour
{
    public virtual void Update()
    {
        if (Input.GetKeyDown(
                KeyCode.C
            ))
        {
            // Destroy takes effect after the frame, so the dummy's position is still readable on
            // the next line.
            UnityEngine.Object.Destroy(dummy);
            GameObject gameObject = (GameObject)
                UnityEngine.Object.Instantiate(
                    exploParticle,
                    dummy.transform.position + new Vector3(0, 1, 0),
                    hero.transform.rotation
                );
        }
    }

    public virtual void Main()
    {
    }

    public GameObject hero;
    public GameObject dummy;
    public GameObject exploParticle;
}
