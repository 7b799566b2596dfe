/*
 * Runs a timed gauge. Start clears the texture offset, plays the intro clip with the loop queued
 * behind it, and starts timing. It waits for GuageAnim to slide the offset over timeLength
 * seconds, then plays the out clip and destroys the object once that clip has finished.
 */
using System.Collections;
using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
public class inGameGuage : MonoBehaviour
{
    public float timeLength;
    private Material guageMat;
    private float guageStart;

    public inGameGuage()
    {
        timeLength = 5;
    }

    public virtual IEnumerator Start()
    {
        var guageObj = transform.Find("anchor/guage");
        guageMat = guageObj.renderer.material;
        guageMat.mainTextureOffset = new Vector2(0, 0);

        animation.Play();
        animation.PlayQueued("inGameGuageLoop", QueueMode.CompleteOthers);
        GuageReCharge();
        yield return StartCoroutine(GuageAnim());

        StartCoroutine(GuageShutDown());
    }

    public virtual IEnumerator GuageShutDown()
    {
        animation.Play("inGameGuageOut");
        yield return new WaitForSeconds(animation["inGameGuageOut"].clip.length);
        Destroy(gameObject);
    }

    public virtual void GuageReCharge()
    {
        // Calling this while GuageAnim runs restarts the time count, which extends the run.
        guageStart = Time.time;
    }

    public virtual IEnumerator GuageAnim()
    {
        float interval = 0;
        while (true)
        {
            interval = Time.time - guageStart;
            // At 2.5 of 5 seconds the x offset is -0.25; Lerp clamps at -0.5 once the time has
            // passed.
            guageMat.mainTextureOffset = Vector2.Lerp(new Vector2(0,0), new Vector2(-0.5f, 0), interval/timeLength);

            if (interval >= timeLength)
            {
                yield break;
            }
            yield return null;
        }
    }

    public virtual void Update()
    {
    }
}
