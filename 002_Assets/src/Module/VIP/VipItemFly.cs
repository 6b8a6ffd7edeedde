/*
 * Stops any iTween animation on this object and destroys it, also destroying its parent when that
 * parent is named GiftsPanel.
 */
using UnityEngine;

public class VipItemFly : MonoBehaviour {

    private void SwithOutEnd()
    {
        if (gameObject == null)
            return;

        iTween.Stop(gameObject);
        Destroy(gameObject);

        if (gameObject.transform.parent && gameObject.transform.parent.name == "GiftsPanel")
            Destroy(gameObject.transform.parent.gameObject);
    }
}
