/*
 * Shows one recharge reward row from the untyped data object. data must be assigned before Start
 * runs, because Start reads money, state, award and index from it. The button is enabled only in
 * state 1. Each award entry becomes a tool image, and a click sends sAccrualRecharge with the
 * row's index.
 */
using UnityEngine;
using System.Collections;
using AssemblyCSharp;
using System.Collections.Generic;

public class AccrualRechargeCell : MonoBehaviour {
	
	private UIAtlasSimpleBg bgSprite;
	private UILabel lblDesc;
	private Button btnAward;
	public object data;
	
	// Use this for initialization
	void Start () {
		// Every widget is built from data in one pass, so later changes to data are not reflected.
		bgSprite=UICreate.createUIAtlasSimpleBg(gameObject, UrlManager.ModuleAtlasPath("dailyTask", "dt_bg"), 0, 0, 740, 97, 0);
		bgSprite.name="BgSprite";
		bgSprite.depth=NGUITools.CalculateNextDepth(gameObject);
		bgSprite.type=UISprite.Type.Sliced;
		
		lblDesc=UICreate.createNormalLabel(gameObject, string.Format(LanUtil.getValue("101914"),JsonUtil.getInt(data,"money")),-337,8,250,50,20);
		// Top-right pivot, so text grows leftward from x -140.
		lblDesc.color=new Color(14/255f, 94/255f, 154/255f);
		lblDesc.depth=2;
		lblDesc.pivot=UIWidget.Pivot.TopRight;
		lblDesc.transform.localPosition=new Vector3(-140,8);
		
		btnAward=UICreate.createButton(gameObject,LanUtil.getValue("101904"),291,0,154,56,28);
		btnAward.setDepth(2);
		btnAward.onClick=btnClick;
		int state=JsonUtil.getInt(data,"state");
		// State 1 enables the button. State 2 disables it and sets the other text, while state 0
		// disables it and keeps the default text.
		btnAward.enable=state==1;
		if(state>1)btnAward.setText(LanUtil.getValue("101905"));
		
		List<object> awardList=JsonUtil.getMiniObject(data,"award") as List<object>;
		for(int i=0;i<awardList.Count;i++){
			ToolImage img=UICreate.create<ToolImage>(gameObject,0,0,0);
			img.setSize(PackUtil.packImageWidth, PackUtil.packImageHeight);
			img.cellType=PackConfig.cellClickType.DEFAULT;
			ToolVO vo=new ToolVO();
			// When id is a list, the entry at gender minus one is used. For example, gender 1
			// reads the key "id.0".
			if(JsonUtil.getMiniObject(awardList[i],"id") is System.Collections.IList){
				vo=MoreUtil.PackVo(JsonUtil.getString(awardList[i],"id."+(PlayerData.getInstance().data.gender-1)));
			}else  vo=MoreUtil.PackVo(JsonUtil.getString(awardList[i],"id"));
			vo.counts=JsonUtil.getInt(awardList[i],"count");
			vo.bind=JsonUtil.getInt(awardList[i],"bind");
			img.Value=vo;
			img.setPackImageDepth(2);
			// Images are spaced 85 apart from -80, so entry 2 lands at x 90.
			img.setLocation(-80+i*85,0,0);
		}
	}
	
	private void btnClick(GameObject g){
		// Sends the row's index from data as the notification body.
		AppFacade.getInstance().SendNotification("sAccrualRecharge",JsonUtil.getInt(data,"index"));
	}
}
