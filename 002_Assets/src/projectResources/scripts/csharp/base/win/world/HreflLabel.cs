/*
 * Makes a UILabel clickable and acts on the link under the click. Web addresses open in the
 * browser, module keys open that module, and "route" strings start auto-pathing. Start adds a
 * BoxCollider sized to the printed text when none exists.
 */
using UnityEngine;
using System.Text.RegularExpressions;
using System;
using AssemblyCSharp;
public class HreflLabel : MonoBehaviour {
	private	UILabel label;
	// Use this for initialization
	void Start () {
		label = gameObject.GetComponent<UILabel> ();
		if (gameObject.GetComponent<BoxCollider> () == null) {
			BoxCollider bc = gameObject.AddComponent<BoxCollider> ();
			// A centred label gets a collider at its origin; any other pivot is treated as
			// top-left and offset by half the width and half the printed height.
			if (label.pivot == UIWidget.Pivot.Center)
				bc.center = Vector3.zero;
			else
				bc.center = new Vector3 (label.width / 2, -label.printedSize.y / 2);
			bc.size = new Vector3 (label.width, label.printedSize.y);
		}
	}

	void onDecClickHandler(GameObject go){

		AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("itemDetail", -1,ModuleOpenType.Self));
		AppFacade.getInstance ().SendNotification ("menuOpen", new ModuleParam ("TipsPanel", -1, ModuleOpenType.Self));
	}
	void OnClick(){
		UILabel lbl = GetComponent<UILabel>();
		string url = lbl.GetUrlAtPosition(UICamera.lastHit.point);
		if (url == null || DragonRoadUtil.gameState == GameState.MOVIE) return;
		// In scenes above 20000, links work only in the three listed scenes.
		if(PlayerData.getInstance().data.sceneId>20000){
			if(PlayerData.getInstance().data.sceneId!=40103 && PlayerData.getInstance().data.sceneId!=40113 && PlayerData.getInstance().data.sceneId!=40104)return;
		}
		AppFacade.getInstance ().SendNotification("menuOpen",new ModuleParam("OPENBOX",0,ModuleOpenType.Self));
		string p = "((http|ftp|https)://)(([a-zA-Z0-9\\._-]+\\.[a-zA-Z]{2,6})|([0-9]{1,3}\\.[0-9]{1,3}\\.[0-9]{1,3}\\.[0-9]{1,3}))(:[0-9]{1,4})*(/[a-zA-Z0-9\\&%_\\./-~-]*)?";
		Regex reg = new Regex(p);
		// Matches http, ftp or https addresses with a host name or IPv4 address.
		if(reg.IsMatch(url))
			Application.OpenURL (url);
		else{
				if(MainWinUtil.IsCanJump(url)){
						// The module key is the text before the first underscore; the module opens
						// only if not already shown, after all windows are closed.
						if(!ModuleConfig.getInstance().getModule(url.Split('_')[0]).isShow)
						{
							NewBieUtil.closeAllWin();
							AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam(url.Split('_')[0],0,ModuleOpenType.All));
						}
				}else{
						// Expected form is "route,scene,x,y,thing": "route,1001,30,40,5" walks to
						// (30,40) in scene 1001 and talks to NPC 5, while a thing of 0 just walks
						// there.
						if(url.Split(',')[0]=="route"){
								AutoRouteVO avo	=	new AutoRouteVO();
								avo.sceneId = int.Parse(url.Split(',')[1]);
								avo.thingId = int.Parse(url.Split(',')[4]);
								if(avo.thingId!=0)
									avo.action = RolePlayer.NPC_TALK;
								avo.absolute	=	new Vector2(int.Parse(url.Split(',')[2]),int.Parse(url.Split(',')[3]));  
								WorldMapUtil.endPoint	=	avo;
								WorldMapUtil.moveTo(WorldMapUtil.endPoint);
						}
				}
		}
	}
}
