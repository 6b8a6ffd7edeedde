/*
 * Builds a fixed-layout popup with background sprites, an atlas background, localized body text
 * and title, and a close button that stays hidden for three seconds after Start. getInstance
 * lazily creates one instance on a new GameObject. destroy releases the revival atlas, runs the
 * base teardown and clears the static reference, so the next getInstance builds a new popup.
 */
using UnityEngine;
using AssemblyCSharp;

public class PkTipsPopup : Popup {
	
	
	private static PkTipsPopup instance = null;
	private Button btnClose;
	
	void Start () {
		updateReaderQ(3510);

		base.transform.localScale=Vector3.one;
		base.transform.localPosition = (new Vector3(0, 0, -400));
		
		UISprite bg = UICreate.createUISprite (gameObject, "cellbg1", 0, 15, null, null);
		bg.depth = -1;
		bg.SetDimensions (653, 270);
		UICreate.createUIAtlasSimpleBg(gameObject, UrlManager.ModuleAtlasPath("revival","bg1"), -205, 32).depth=1;
		
		
		UICreate.createUISprite (gameObject, "defaultBaseboard5", 0, -3, null, null).SetDimensions(625,210);
		
		
		UILabel content = UICreate.createNormalLabel(gameObject,LanUtil.getValue(110217),-123,80,420,200,20);
		content.spacingY=3;bg = UICreate.createUISprite (gameObject, "titleBg4", 62, 124, null, null);
		bg.SetDimensions(315,33);
		
		UILabel title = UICreate.createNormalLabel (gameObject, LanUtil.getValue(110218), 8, 135, 180, 30, 20);
		title.fontSize = 24;
		
		btnClose=UICreate.createButton (gameObject, "", 316, 144, 73, 73, 28);
		btnClose.styleName="closeButton";
		btnClose.onClick = onClose;
		// Hidden until delayShow, which the Invoke below calls three seconds later, so the popup
		// cannot be closed at once.
		btnClose.gameObject.SetActive(false);
		
		Invoke("delayShow",3f);
	}
	
	void delayShow() {
		btnClose.gameObject.SetActive(true);
	}
	
	void onClose(GameObject gm) {
		destroy();
	}

	public override void destroy ()
	{
        LoadManager.getInstance().removeResource(UrlManager.ModelPath("revival", "uiatlas"));
		base.destroy ();

		instance = null;
		 
	}

	public static PkTipsPopup getInstance(){
		
		if (instance == null) {
			GameObject go = new GameObject ();
			instance = go.AddComponent<PkTipsPopup> ();
		}
				
		return instance;
	}

}
