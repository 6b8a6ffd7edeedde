/*
 * Stops any iTween animation on its own object and hides it.
 */
using UnityEngine;
    public class OpenBoxFly: MonoBehaviour
    {
		private void SwithOutEnd()
		{
			if(gameObject == null)
				return;

			iTween.Stop(this.gameObject);
			gameObject.SetActive(false);
		}
    }
