/*
 * Spawns a "zhan" sprite 400 left of and 150 above the main panel's bottom-right anchor. Over 0.2
 * seconds it rises 50 units while growing from 0.2 to full scale, and three seconds later Invoke
 * destroys the GameObject this component sits on.
 */
using UnityEngine;

public class ZhanIcon : MonoBehaviour {

    UISprite icon;
    // Use this for initialization
    void Start () {
        icon = UICreate.createUISprite(this.gameObject,"zhan",MainPanel.bottomRight.transform.localPosition.x - 400f,
                                                                MainPanel.bottomRight.transform.localPosition.y + 150f,
                                                                null,MyUISettings.number);

        icon.transform.localScale = new Vector3(0.2f,0.2f,1.0f);
        Vector3 pos = icon.transform.localPosition + new Vector3(0.0f,50f,0.0f);

        TweenPosition.Begin(icon.gameObject,0.2f,pos);
        TweenScale.Begin(icon.gameObject,0.2f,Vector3.one);
        Invoke("dispose",3.0f);
    }
	
    void dispose()
    {
        Destroy(this.gameObject);
    }
}
