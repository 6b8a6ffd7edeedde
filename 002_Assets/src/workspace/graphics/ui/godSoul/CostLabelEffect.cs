/*
 * Plays a one-shot pulse on its object's scale: Play resets the scale to one and starts the clock,
 * and Update grows it to 1.5 over 0.4 s, shrinks it back by 0.6 s, then stops.
 */
using UnityEngine;

public class CostLabelEffect : MonoBehaviour
{
    private bool isPlaying = false;
    private float scaleBig = 1.5f;
    private float scaleBigTime = 0.4f;
    private float scaleSmallTime = 0.6f;
    private float playTime = 0;

    public void Update()
    {
        if (!isPlaying) return;

        playTime += Time.deltaTime;
        if (playTime <= scaleBigTime)
        {
            gameObject.transform.localScale = Vector3.Lerp(Vector3.one, Vector3.one * scaleBig, playTime / scaleBigTime);
        }
        else if (scaleBigTime<playTime && playTime<= scaleSmallTime)
        {
            // scaleSmallTime is the end time of the whole pulse, not a length: at 0.5 s the factor
            // is (0.6 - 0.5) / 0.2 = 0.5, giving scale 1.25.
            float deltaTime = scaleSmallTime - playTime;
            gameObject.transform.localScale = Vector3.Lerp(Vector3.one, Vector3.one * scaleBig, deltaTime / (scaleSmallTime - scaleBigTime)); 
        }
        else
        {
            gameObject.transform.localScale = Vector3.one;
            isPlaying = false;
        }
    }

    public void Play()
    {
        playTime = 0;
        gameObject.transform.localScale = Vector3.one;
        isPlaying = true;
    }
}
