/*
 * Full-screen failure window with two invisible hit areas over a tips image; each opens either the
 * settings tab or the skill menu and then closes the window. OnStart records the scene id and
 * registers OnCheck on the frame timer, which closes the window once the scene changes, and
 * destroy unregisters it.
 */
using System;
using Proto;
using UnityEngine;
using AssemblyCSharp;

public class FuBenFailWindow : Window
{
	int sceneID;
	UISprite bgSprite;
	Image tipsBg;
	protected override void OnStart ()
	{
		base.OnStart ();
		name="fuBenFailWindow";
		sceneID = PlayerData.getInstance ().data.sceneId;
		InitUI();
		FrameTimerManager.getInstance().add(30,0,OnCheck);
	}

	protected void InitUI()
	{
		z= -500;
		btnClose.gameObject.SetActive (false);

		setSize (1236, 740);
		setBGStyle ("black_bg");

		abu.SetDimensions (1236, 740);
		abu.color = new Color32 (3, 3, 3, 128);
		// The collider center is half its size with y negated, (618, -370), so it spans right and
		// down from the sprite's origin; a click anywhere on it closes the window.
		BoxCollider boxCollider = abu.gameObject.AddComponent<BoxCollider>();
		UIEventListener.Get(abu.gameObject).onClick=OnBgDidClick;
		boxCollider.size=new Vector2(1236,740);
		boxCollider.center=new Vector2(boxCollider.size.x/2,-boxCollider.size.y/2);
		// The parent's own collider is switched off so clicks reach the background collider.
		abu.transform.parent.gameObject.GetComponent<BoxCollider> ().enabled = false;
		//background
		tipsBg= UICreate.create<Image>(content,580,-290);
		tipsBg.enable=false;
		tipsBg.Url=UrlManager.GetImagesPath("fuben/failTip_bg.png");
		tipsBg.setDepth(NGUITools.CalculateNextDepth(content));



                // These empty labels serve only as hit areas; OnPress dispatches on their names
                // box1 and box2.
                UILabel box1 = UICreate.createLabel(content, "", 722, -370, 100, 30, 20);
                box1.name = "box1";
                box1.depth = NGUITools.CalculateNextDepth(content);
                BoxCollider collider = box1.gameObject.AddComponent<BoxCollider>();
                collider.center = new Vector3(0, 10, 0);
                collider.size = new Vector3(302, 49, 0);
                UIEventListener.Get(box1.gameObject).onPress = OnPress;

                UILabel box2 = UICreate.createLabel(content, "", 762, -433, 100, 30, 20);
                box2.name = "box2";
                box2.depth = NGUITools.CalculateNextDepth(content);
                collider = box2.gameObject.AddComponent<BoxCollider>();
                collider.center = new Vector3(0, 8, 0);
                collider.size = new Vector3(400, 50, 0);
                UIEventListener.Get(box2.gameObject).onPress = OnPress;
    }

	public override void destroy ()
	{
		UnityEngine.Object.Destroy(tipsBg);
		tipsBg=null;
		FrameTimerManager.getInstance().remove(OnCheck);
		base.destroy ();
	}

	void OnCheck()
	{
		if(sceneID!=PlayerData.getInstance ().data.sceneId)
		{
			this.destroy();
		}
	}

	void OnBgDidClick(GameObject obj)
	{
		destroy ();
	}

	void OnPress(GameObject obj, bool press)
	{
		// Acts on press down only, and every handled press closes the window.
		if (!press)
			return;

		if(obj.name=="box2")
		{
			AppFacade.getInstance ().SendNotification ("menuOpen", new ModuleParam ("skill", 0, 0));
		}else if(obj.name=="box1")
		{
			SettingWindow.tabIndex = 1;
			AppFacade.getInstance().SendNotification("menuOpen",new ModuleParam("SettingWindow", 0, 0));
		}
		destroy ();
	}
}
