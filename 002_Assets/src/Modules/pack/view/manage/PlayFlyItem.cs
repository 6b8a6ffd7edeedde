/*
 * Animates the UI object it is attached to. While the object's local y is above -280, it moves it
 * by a constant velocity plus a downward pull that grows over time, and shrinks it toward zero.
 * Below that line it disables the collider and fades the panel alpha, then destroys the object
 * once alpha is 0.02 or less.
 */
using UnityEngine;
using AssemblyCSharp;


public class PlayFlyItem : UIPanel
{
    public float g = -2.8f;
    public Vector3 speed = new Vector3(0.3f, 1.9f, 0);
    private Vector3 Gravity = Vector3.zero;
    private float dTime = 0f;

    private UIPanel panel;

    //透明度的变化速度
    public float alphaSpeed = 0.1f;


    public float speedScale = 0.02f;
    protected override void OnStart()
    {
        base.OnStart();

        panel = gameObject.GetComponent<UIPanel>();
    }

    protected override void OnUpdate()
    {
        base.OnUpdate();


        if (gameObject.transform.localPosition.y > -280)
        {
            // dTime grows by fixedDeltaTime on every update, so the pull grows linearly: with g =
            // -2.8, after 0.5 s of accumulated steps Gravity.y is -1.4.
            Gravity.y = g * (dTime += Time.fixedDeltaTime);
            gameObject.transform.Translate(speed * Time.fixedDeltaTime);
            gameObject.transform.Translate(Gravity * Time.fixedDeltaTime);
            // Each update moves 2% of the remaining way to zero, so the scale goes 1 → 0.98 →
            // 0.9604 and never quite reaches zero.
            Vector3 result = Vector3.Lerp(this.transform.localScale, Vector3.zero, speedScale);
            gameObject.transform.localScale = result;
        }
        else
        {

            gameObject.GetComponent<BoxCollider>().enabled = false;
            if (panel.alpha > 0.02)
            {
                // Each step moves alpha 10% toward 0.01, for example 1 → 0.901. Because the target
                // is below the 0.02 threshold, the fade always ends in Destroy.
                float v = Mathf.Lerp(panel.alpha, 0.01f, alphaSpeed);
                panel.alpha = v;
            }
            else
            {
                Destroy(gameObject);
            }
        }
    }
}
