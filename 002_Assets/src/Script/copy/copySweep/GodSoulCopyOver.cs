/*
 * Fills a parent object with the result screen of a god-soul copy: a win icon, map name, pass
 * time, soul power, material count and a horizontal strip of rewards. init stores its inputs and
 * starts loading the godSoul atlas, and initUI builds everything in the load callback. With a
 * CopyWinResult the numbers and rewards come from it; with null they come from
 * FuBenManager.sweepData, the sweep case. onNext chooses between another sweep, buying more runs,
 * buying a sweep item or pointing to a VIP upgrade.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using AssemblyCSharp;

public class GodSoulCopyOver : MonoBehaviour {

	private GameObject Parent;
	private Dictionary<String, object> data;
	private UIAtlas atlas;
	private UIAtlas soulAtlas;
	private List<string> goodsID = new List<string> ();
	private msg.CopyWinResult result;

	public void init ( GameObject p, Dictionary<String, object> data, UIAtlas atlas, msg.CopyWinResult result,int depth ) {
		this.Parent = p;
		this.data = data;
		this.atlas = atlas;
		this.result = result;
		// depth is stored before loading starts because initUI reads it for the scroll panel only
		// when the atlas callback fires.
		this.depth = depth;
		LoadManager.getInstance().LoadModuleResource(UrlManager.ModuleAtlasPath("godSoul","").Replace("?",""),initUI);
	}

	private GameObject goScrollView;
	private int depth;
	private UIScrollView uiScroll;
	/// <summary>
	/// Overwritten by each createGodSoul and onGodSoul call; holds the last VO built.
	/// </summary>
	private GodSoulVO soulVO;
	private void initUI(LoadParam param){

		soulAtlas = param.uiatlas;

		// 胜利图标
		UISprite Suc = UICreate.createUISprite(Parent.gameObject, "shengli", 0, 0, null, atlas);
		Suc.transform.localPosition = new Vector3(-263, 16, -250);

		//名称
		UILabel gameNamel = UICreate.createLabelType(Parent.gameObject,LanUtil.getValue(181006)+data["name"],101,0,0,1,1,20);
		gameNamel.fontSize = 24;
		gameNamel.transform.localPosition = new Vector3(-263, -87, -250);

		//通关时间
		UILabel passTimel = UICreate.createLabelType(Parent.gameObject,LanUtil.getValue(181007)+"[41ff00]"+DateUtil.MsToStr(result!=null?result.passTime:0,true)+"[-]",101,0,0,1,1,20);
		passTimel.fontSize =22;
		passTimel.pivot = UIWidget.Pivot.TopLeft;
		passTimel.transform.localPosition = new Vector3(-35, 84, -250);

		//魂力
		UILabel expl = UICreate.createLabelType(Parent.gameObject,LanUtil.getValue(181133)+"[41ff00]"+NumberUtil.FormatCount(result!=null?result.exp:FuBenManager.getInstance().sweepData.exp)+"[-]",101,0,0,1,1,20);
		expl.fontSize =24;
		expl.pivot = UIWidget.Pivot.TopLeft;
		expl.transform.localPosition = new Vector3(-35, 34, -250);

		// Without a result, the material count is the quantity of item 3990040000012 in the sweep
		// rewards, found by getMatNum.
		UILabel matl = UICreate.createLabelType(Parent.gameObject,LanUtil.getValue(181053)+"[41ff00]  "+(result!=null?result.score:getMatNum())+"[-]",101,0,0,1,1,20);
		matl.fontSize =24;
		matl.pivot = UIWidget.Pivot.TopLeft;
		matl.transform.localPosition = new Vector3(-35, -14, -250);

		UISprite soulMat = UICreate.createUISprite(Parent.gameObject, "3990040000020", 0, 0, null, soulAtlas);
		soulMat.transform.localScale = 0.4f*Vector3.one;
		soulMat.transform.localPosition = new Vector3(134, -23, -250);
		soulMat.depth = 1;

		//奖励情况
		UILabel award = UICreate.createLabelType(Parent.gameObject, LanUtil.getValue(181008),101,0,0,1,1,20);
		award.fontSize =22;
		award.pivot = UIWidget.Pivot.TopLeft;
		award.transform.localPosition = new Vector3(-35, -62, -250);

		goScrollView = GameCopyUtil.initDragPanel(Parent.gameObject.transform,"", 370, 96,depth+1,true);
		goScrollView.transform.localPosition = new Vector3(250,50);
		uiScroll = goScrollView.GetComponent<UIScrollView>();
		uiScroll.movement = UIScrollView.Movement.Horizontal;

		if(result!=null){
			// Sorts rewards in place by descending GodSoulVO.sort, built from each id cast to int;
			// List.Sort is not stable, so items with equal sort values keep no fixed order.
			result.itemList.Sort (delegate(msg.SingleItem a, msg.SingleItem b) {
				GodSoulVO aSoul = GodSoulUtil.CreateGodSoul((int)a.itemId);
				GodSoulVO bSoul = GodSoulUtil.CreateGodSoul((int)b.itemId);
				if(aSoul.sort > bSoul.sort) return  -1;
				else if(aSoul.sort == bSoul.sort)return 0;	
				else return 1;
			});
			for(int i =0;i<result.itemList.Count;i++){
				// Ids above 10000 are drawn as pack items, smaller ones as god souls; slot x is
				// i*90-136, giving -136, -46 and 44 for the first three.
				if(long.Parse(result.itemList[i].itemId.ToString())>10000){
					createItems(result.itemList[i].itemId.ToString(),result.itemList[i].count,i*90-136);
				}else{
					createGodSoul(result.itemList[i].itemId,result.itemList[i].count,i*90-136);
				}
			}
		}else{
			for(int i =0;i<FuBenManager.getInstance().sweepData.itemList.Count;i++){
				// Item 3990040000012 is left out of the strip because the material label shows it;
				// its index still counts toward x, so the slot it would take stays empty.
				if(long.Parse(FuBenManager.getInstance().sweepData.itemList[i].itemId.ToString()) != 3990040000012L){
					if(long.Parse(FuBenManager.getInstance().sweepData.itemList[i].itemId.ToString())>10000){
                        createItems(FuBenManager.getInstance().sweepData.itemList[i].itemId.ToString(), FuBenManager.getInstance().sweepData.itemList[i].count, i * 90 - 136);
					}else{
                        createGodSoul(FuBenManager.getInstance().sweepData.itemList[i].itemId, FuBenManager.getInstance().sweepData.itemList[i].count, i * 90 - 136);
					}
				}
			}
		}

	}

	/// <summary>
	/// Returns the count of the first sweep reward with id 3990040000012, or 0 when none matches.
	/// </summary>
	public int getMatNum(){
		for(int i =0;i<FuBenManager.getInstance().sweepData.itemList.Count;i++){
			if(long.Parse(FuBenManager.getInstance().sweepData.itemList[i].itemId.ToString())==3990040000012L){
				return FuBenManager.getInstance().sweepData.itemList[i].count;
			}
		}
		return 0;
	}

	private void createItems(string id,int count,int x){
		ToolImage itemSta = UICreate.create<ToolImage>(goScrollView,0,0,0);
		itemSta.Value = MoreUtil.PackVo(id);
		itemSta.transform.localPosition = new Vector3(x, -152,0);
		itemSta.usePackSize = true;
		itemSta.isCountLabelShow = false;
		itemSta.w = 72;
		itemSta.h = 72;
		itemSta.cellType = PackConfig.cellClickType.DEFAULT;
		// The drag component makes dragging a cell scroll the strip.
		itemSta.gameObject.AddComponent<UIDragScrollView>().scrollView =  uiScroll;
		itemSta.setCountByText(count.ToString());
	}

	private void createGodSoul(double id,int count,int x){
		ToolImage godSoul = UICreate.create<ToolImage>(goScrollView,0,0,0);
		// The id is kept as the object name so onGodSoul can rebuild the VO from the clicked cell.
		godSoul.gameObject.name = ((long)id).ToString();
		godSoul.setSize(PackUtil.packImageWidth,PackUtil.packImageHeight);
		godSoul.setLocation(x,-152,0);
		godSoul.setPackImageDepth(2);
		soulVO = GodSoulUtil.CreateGodSoul((int)id);
		godSoul.SetBRightText(count.ToString());
		godSoul.onClick = onGodSoul;
		godSoul.Url = UrlManager.ModuleAtlasPath("godSoul",soulVO.icon);
		godSoul.gameObject.AddComponent<UIDragScrollView>().scrollView =  uiScroll;
	}

	private void onGodSoul(GameObject go){
		soulVO = GodSoulUtil.CreateGodSoul(int.Parse(go.name));
		// The detail view shows level 1 whatever level the reward had.
		soulVO.level = 1;
		ItemDetailUtil.openDetail(PackConfig.cellClickType.GODSOULBONUS, GodSoulUtil.SoulVoWithToolVo(soulVO));
	}

	// 设置显示扫荡结果
	public void setSweep() {
		// 标题图标
		UICreate.createUISprite(this.Parent.gameObject, "SAODANG", -202, -180, null, atlas);
		UICreate.createLabelType(this.Parent.gameObject,LanUtil.getValue(181009),107,-268,-186,1,1);
		// Adds both sweep items against the 3 one sweep needs; below 3 the number is wrapped in
		// red, so 1 plus 1 shows a red 2/3.
		long hasCount=PackListUtil.getInstance().getDragInfoVO("3200030000001",true).counts + PackListUtil.getInstance().getDragInfoVO(FuBenManager.getInstance().curSweepUseItemID,true).counts;
		UICreate.createLabelType(Parent.gameObject, (hasCount>=3?(hasCount).ToString():("[ff1400]"+(hasCount)+"[-]"))+"/3", 101,  -182, -186, 100, 24);
		if (PackListUtil.getInstance().getDragInfoVO("3200030000001",true).counts > 0) { // 低级扫荡卷
			UICreate.createLabelType(this.Parent.gameObject,string.Format(LanUtil.getValue(181066), (PackListUtil.getInstance().getDragInfoVO("3200030000001",true).counts>=3?3:PackListUtil.getInstance().getDragInfoVO("3200030000001",true).counts)),107,-8,-186,1,1);
		}
	}

    //按钮（退出）
	public void onExit(GameObject go) {
		// Reopens the window named in sweepCopyWindow, passing openData only when it is set.
		if (FuBenManager.getInstance().openData != null)
			AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam(FuBenManager.getInstance().sweepCopyWindow, 0, 0, null, FuBenManager.getInstance().openData));
		else
			AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam(FuBenManager.getInstance().sweepCopyWindow, 0, 0, null));
	}
	public void onNext(GameObject go) {
		msg.CopyQuickFinishResult data = FuBenManager.getInstance().sweepData;
		// No runs are left when totalTimes minus times is 0 or less; the player is then offered a
		// VIP upgrade or a run purchase instead of a sweep.
		if (data.copyInfo.totalTimes - data.copyInfo.times <= 0) {
			FuBenManager.getInstance().isNextClose = false;
			//VIP次数扫荡已满
			if(isCurVipTimesZero())
			{
				//升级不能额外获得
				if(isNoVipTimesLeftAfterUpgrate())
					FloatTextControl.addCenterMulti(LanUtil.getValue(181010));
				else
				{
					// isSweepPopUpStop stays true while the alert is open; onCountDown clears it
					// on cancel, and buyTimes clears it after sending the purchase.
					FuBenManager.getInstance().isSweepPopUpStop=true;
					//升级VIP找
					MyAlert.getInstance().showWindow(string.Format(LanUtil.getValue(181124), getNextVipUpgrate()), openVip,"",onCountDown);
				}
			}
			else
			{
				FuBenManager.getInstance().isSweepPopUpStop=true;
				//购买次数扫荡
				MyAlert.getInstance().showWindow(string.Format(LanUtil.getValue(181104), 50, FuBenManager.getInstance().curSweepCopyName), buyTimes,"",onCountDown);
			}
		} else {//低级扫荡卷、高级扫荡驹
			// With runs left, GameCopySweep reopens for sweepMapID when 3 sweep items are held;
			// otherwise quick-buy opens for the current sweep item.
			FuBenManager.getInstance().isFayinTopNext=true;
			if(PackListUtil.getInstance().getDragInfoVO("3200030000001",true).counts + PackListUtil.getInstance().getDragInfoVO(FuBenManager.getInstance().curSweepUseItemID,true).counts >= 3)
				AppFacade.getInstance().SendNotification("menuOpen",new ModuleParam("GameCopySweep",0,0,null,FuBenManager.getInstance().sweepMapID));//低级扫荡卷
			else
				MallConfig.QuickBuy(FuBenManager.getInstance().curSweepUseItemID);
		}
	}
	private void buyTimes()
	{
				AppFacade.getInstance().SendNotification("sBuyExpFubenTime", FuBenManager.getInstance().sweepData.copyInfo.entry);//购买次数
				onCountDown();
	}
	private void onCountDown()
	{
		FuBenManager.getInstance().isSweepPopUpStop=false;
	}
	private void openVip()
	{
		MyAlert.closeBack=null;
		// With VIP time remaining it opens the privilege window, otherwise the VIP purchase
		// window.
		if(VipInfoVO.getInstance().remainTime>0)
			AppFacade.getInstance().SendNotification("menuOpen",LuaUtil.getModuleParam("Lua_VipprivilegeWindow",0,0,null,null));
		else
			AppFacade.getInstance().SendNotification("menuOpen",LuaUtil.getModuleParam("Lua_ExtremeBuyVipWindow",0,0,null,null));
	}

	private int GetVipTimes(int vipLV)
	{
		// Sweep purchase allowance for a VIP level, read from lsSweepVip, or 0 for levels past the
		// end of the list.
		return vipLV<FuBenManager.getInstance().lsSweepVip.Count?int.Parse(FuBenManager.getInstance().lsSweepVip[vipLV].ToString()):0;
	}

	private bool isCurVipTimesZero()
	{
		// True when purchases already made reach the current level's allowance, for example an
		// allowance of 3 with vipBuyTimes 3.
		return (GetVipTimes(VipInfoVO.getInstance().vipLevel)-FuBenManager.getInstance().sweepData.copyInfo.vipBuyTimes<=0);
	}

	private int getNextVipUpgrate()
	{
        // Scans levels above the current one up to 13 for the first with a larger allowance; if
        // VIP 2, 3 and 4 allow 1, 1 and 2 and the player is VIP 2, it returns 4, and -1 when none
        // is larger.
        for (int i = VipInfoVO.getInstance().vipLevel + 1; i < 14; ++i)
		{
			if(GetVipTimes(i)>GetVipTimes(VipInfoVO.getInstance().vipLevel))
				return i;
		}
		return -1;
	}

	private bool isNoVipTimesLeftAfterUpgrate()
	{
		return getNextVipUpgrate()==-1;
	}
}
