/*
 * Fetches UI components from named children of a prefab, and builds or wires the mail page and
 * message-mark objects.
 */
using UnityEngine;

public class PrefabsUtil {
	public static UILabel getUILabel(GameObject prefab, string name) {
		// A missing child leaves tran null, so the GetComponent call throws a
		// NullReferenceException.
		Transform tran = prefab.transform.FindChild(name);
		return tran.GetComponent<UILabel>();	
	}

	public static UISprite getUISprite(GameObject prefab, string name) {
		Transform tran = prefab.transform.FindChild(name);
		return tran.GetComponent<UISprite>();	
	}

	public static UIFilledSprite getUIFilledSprite(GameObject prefab, string name) {
		Transform tran = prefab.transform.FindChild(name);
		return tran.GetComponent<UIFilledSprite>();	
	}
	
	public static UISlicedSprite getUISlicedSprite(GameObject prefab, string name) {
		Transform tran = prefab.transform.FindChild(name);
		return tran.GetComponent<UISlicedSprite>();	
	}

	public static GameObject getGameObject(GameObject prefab, string name) {
		return prefab.transform.FindChild(name).gameObject;
	}

	public static GameObject getMailPagePrefab()
	{
		// Creates a fresh empty object in the scene on each call.
		GameObject go = new GameObject();
		MailPagePrb mail = go.AddComponent<MailPagePrb>();
		return mail.gameObject;
	}

	public static GameObject getMessageMask(Transform tran, string name)
	{
		GameObject go = tran.FindChild(name).gameObject;
		MessageMark mask = go.GetComponent<MessageMark>();
		// The component is added and wired to its Background sprite and Label text only once; an
		// existing one is kept as it is.
		if (mask == null) {
			mask = go.AddComponent<MessageMark> ();
			mask.markSprite = PrefabsUtil.getUISlicedSprite (go, "Background");
			mask.messageNumber = PrefabsUtil.getUILabel (go, "Label");
		}
		return go;
	}
}
