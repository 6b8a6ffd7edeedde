/*
 * Manages the info widgets shown over the main UI for the current instanced scene. The constructor
 * builds an empty content container under the given parent and publishes itself as the static
 * instance. showTypePanel picks one widget from the scene id and FuBenUtil checks, and
 * hideTypePanel turns every widget off and then deactivates the container. Most toggles share one
 * pattern: false destroys the widget and clears its field, true creates it once under content at a
 * fixed offset, so repeated calls with true do not duplicate it. A few toggles also move
 * TaskAndTeamPanel or send AppFacade notifications.
 */
using UnityEngine;
using AssemblyCSharp;

public class FubenPanel
{
	/// <summary>
	/// Where TaskAndTeamPanel sat before GongBoss moved it off screen; GongBoss(false) moves it
	/// back here.
	/// </summary>
	Vector3 pos=new Vector3(0,0,0);
	public GameObject content;
	private ExpInfoPanel expInfo;
	private AssemblyCSharp.FubenRankPanel rankPanel;
	private AssemblyCSharp.BeiJiInfoPanel beiJiPanel;
	private SpiritBeastInfoPanel beastPanel;
	private CoupleInfoPanel couplePanel;
	private ZhuXianInfoPanel zhuXianPanel;
	private TaiXuInfoPanel taiXuPanel;
	private AIFubenInfoPanel aiFubenPanel;
	private AssemblyCSharp.ShuShanInfoPanel shushanPanel;
	private BossInfoPanel bossinfoPanel;
	private XianZhongInfoPanel xianzhongPanel;
	private FourXiangInfoPanel fourxiangPanel;
	public TowardsWelkinInfoPanel twiPanel;
	public TopWarPanel topWarPanel;
	public DeliveryPanel deliveryPanel;
	private FactionSiegeActionScenePanel siegeActionPanel;

	private HolyFlamePanel firePanel;
	/// <summary>
	/// Each construction overwrites the static instance, so the most recently built panel is the
	/// one reached through it.
	/// </summary>
	public FubenPanel(GameObject parent){
		this.content=UICreate.createGameObject(parent);
		this.content.name = "fubenPanel";
		this.content.gameObject.transform.localScale=new Vector3(1, 1, 1);
		instance = this;
	}

	public static FubenPanel instance;
	
	/// <summary>
	/// z defaults to 0; coordinates are local to the parent passed to the constructor.
	/// </summary>
	public void setLocation(int x,int y,int z=0){
		this.content.gameObject.transform.localPosition=new Vector3(x, y, z);
	}

	public void expFuben(bool isShow){
		if(!isShow){
			if(expInfo!=null){
				GameObject.Destroy(expInfo.gameObject);
				expInfo=null;
			}
			return;
		}
		if(expInfo==null)
			expInfo=UICreate.create<ExpInfoPanel>(content,0,-70f,0);
	}
	public void factionsiegeFuben(bool isShow){
		if(!isShow){
			if(siegeActionPanel!=null){
				GameObject.Destroy(siegeActionPanel.gameObject);

			}
			return;
		}
		if(siegeActionPanel==null){
			siegeActionPanel=UICreate.create<FactionSiegeActionScenePanel>(content,0,-70f,0);

		}
	}
	public void beiJiFuben(bool isShow){
		if(!isShow){
			if(beiJiPanel!=null){
				GameObject.Destroy(beiJiPanel.gameObject);
				beiJiPanel=null;
			}
			return;
		}
		if(beiJiPanel==null)
			beiJiPanel=UICreate.create<AssemblyCSharp.BeiJiInfoPanel>(content,0,-70,0);
	}
	public void zuXianFuben(bool isShow){
		if(!isShow){
			if(zhuXianPanel!=null){
				GameObject.Destroy(zhuXianPanel.gameObject);
				zhuXianPanel=null;
			}
			return;
		}
		if(zhuXianPanel == null)
			zhuXianPanel=UICreate.create<ZhuXianInfoPanel>(content,0,-70,0);
	}
	public void taiXuFuben(bool isShow){
		if(!isShow){
			if(taiXuPanel!=null){
				GameObject.Destroy(taiXuPanel.gameObject);
				taiXuPanel=null;
			}
			return;
		}
		if(taiXuPanel == null)
			taiXuPanel=UICreate.create<TaiXuInfoPanel>(content,0,-70,0);
	}
	public void FirePanel(bool isShow){
		if(!isShow){
			if(firePanel!=null){
				GameObject.Destroy(firePanel.gameObject);
				firePanel=null;
			}
			return;
		}
		// The fire widget uses its own offset (-101, 33) instead of the (0, -70) shared by most
		// info widgets.
		if(firePanel == null)
			firePanel=UICreate.create<HolyFlamePanel>(content,-101,33,0);
	}

	public void beastFuben(bool isShow){
		if(!isShow){
			if(beastPanel!=null){
				GameObject.Destroy(beastPanel.gameObject);
				beastPanel=null;
			}
			return;
		}
		if(beastPanel==null)
			beastPanel=UICreate.create<SpiritBeastInfoPanel>(content,0,-70,0);
	}
	/// <summary>
	/// Hiding disposes the rank widget before destroying it and also tears down the
	/// HegemontMyRankPanel and FubenCountDownPanel singletons even when no rank widget exists, so
	/// hideTypePanel does this on every call.
	/// </summary>
	public void rankFuben(bool isShow){
		if(!isShow){
			if(rankPanel!=null){
				rankPanel.dispose();
				GameObject.Destroy(rankPanel.gameObject);
				rankPanel=null;
			}
			HegemontMyRankPanel.getInstance().destroy();
			FubenCountDownPanel.getInstance().destroy();

			return;
		}
		if(rankPanel == null){
			rankPanel=UICreate.create<AssemblyCSharp.FubenRankPanel>(content,-142,112, 0);
			rankPanel.name = "FubenRankPanel";
		}
	}

	/// <summary>
	/// The boss widget lives under MainPanel.bottomLeft rather than content. Showing it stores
	/// TaskAndTeamPanel's position, parks that panel at (-1000, -1000) and sends hideTaskTeam
	/// false; hiding restores the stored position, resets the expand arrow sprite and position,
	/// calls GetTask, GetPeople and GetTeam with false and Clean on the widget, destroys it and
	/// sends hideTaskTeam true.
	/// </summary>
	public void GongBoss(bool isShow){
		if(!isShow){
			if(bossinfoPanel!=null){
				// In scenes 40103 and 40113 the hide is skipped entirely, so the boss widget stays
				// and TaskAndTeamPanel stays parked.
				if(PlayerData.getInstance().data.sceneId == 40103 || PlayerData.getInstance().data.sceneId == 40113) return;
				TaskAndTeamPanel.instance.setLocation((int)pos.x,(int)pos.y,(int)pos.z);
				TaskAndTeamPanel.instance.btnExpand.spriteName="arrow2_1";
				TaskAndTeamPanel.instance.btnExpand.transform.localPosition=new Vector3(252,0,0);
				bossinfoPanel.GetTask(false);
				bossinfoPanel.GetPeople(false);
				bossinfoPanel.GetTeam(false);
				bossinfoPanel.Clean();
				GameObject.Destroy(bossinfoPanel.gameObject);
				bossinfoPanel=null;
				AppFacade.getInstance().SendNotification("hideTaskTeam", true);
			}
			return;
		}
		if(bossinfoPanel==null){
			this.pos=TaskAndTeamPanel.instance.pos;
			TaskAndTeamPanel.instance.setLocation(-1000,-1000,0);
			bossinfoPanel=UICreate.create<BossInfoPanel>(MainPanel.bottomLeft, 567, 329, 0);
			bossinfoPanel.name = "bossinfoPanel";
			AppFacade.getInstance().SendNotification("hideTaskTeam", false);
		}
	}

	/// <summary>
	/// Only the hide branch acts: it destroys the MelverixShenTelvarelShi singleton and clears its
	/// static reference; hideTypePanel does not call this method.
	/// </summary>
	public void ShenMelverix(bool isShow){
		if(isShow) {
			if(MelverixShenTelvarelShi.instance==null) {
			}
		} else {
			if(MelverixShenTelvarelShi.instance!=null){
					GameObject.Destroy(MelverixShenTelvarelShi.instance.gameObject);
					MelverixShenTelvarelShi.instance=null;
			}
		}
	}

	public void coupleFuben(bool isShow){
		if(!isShow){
			if(couplePanel != null){
				GameObject.Destroy(couplePanel.gameObject);
				couplePanel = null;
			}
			return;
		}
		if(couplePanel == null){
			couplePanel = UICreate.create<CoupleInfoPanel>(content, 0, -70, 0);
		}
	}

	public void ShuShanSuoYao(bool isShow) {
		if(!isShow){
			if(shushanPanel!=null){
				GameObject.Destroy(shushanPanel.gameObject);
				shushanPanel=null;
			}
			return;
		}
		if(shushanPanel==null){
			shushanPanel=UICreate.create<AssemblyCSharp.ShuShanInfoPanel>(content,-93,32, 0);
			shushanPanel.name = "ShuShanSuoYao";
		}
	}

	public void aiFuben(bool isShow){
		if(!isShow){
			if(aiFubenPanel!=null){
				GameObject.Destroy(aiFubenPanel.gameObject);
				aiFubenPanel=null;
			}
			return;
		}
		if(aiFubenPanel == null)
			aiFubenPanel=UICreate.create<AIFubenInfoPanel>(content, 0, -70, 0);
	}

	public void xianzhongFuben(bool isShow) {
		if(!isShow){
			if(xianzhongPanel!=null){
				GameObject.Destroy(xianzhongPanel.gameObject);
				xianzhongPanel=null;
			}
			return;
		}
		if(xianzhongPanel == null)
			xianzhongPanel=UICreate.create<XianZhongInfoPanel>(content, 0, -70, 0);
	}

	/// <summary>
	/// No widget is held here; the show or hide request is forwarded as a ShowTWInfoPanel
	/// notification carrying isShow.
	/// </summary>
	public void TowardsWelkin(bool isShow) {
        AppFacade.getInstance().SendNotification("ShowTWInfoPanel", isShow);
		
	}

	public void fourXiang(bool isShow) {

		if(!isShow){
			if(fourxiangPanel != null){
				GameObject.Destroy(fourxiangPanel.gameObject);
				fourxiangPanel=null;
			}
			return;
		}
		if(fourxiangPanel == null){
			fourxiangPanel = UICreate.create<FourXiangInfoPanel>(content, 0, -70, 0);
			// Sent only when the widget is first created, so repeated show calls do not reopen
			// BossMainWindow.
			AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("BossMainWindow", -1, 2, null,null));
		}
	}
	
	/// <summary>
	/// While the top-war widget is shown, TaskAndTeamPanel moves from y 99 to y 175 with x aligned
	/// to the top-left anchor; hiding puts it back at 99, but only when the widget existed.
	/// </summary>
	public void TopWar(bool isShow){
        if (!isShow)
        {
			if(topWarPanel!=null){
				GameObject.Destroy(topWarPanel.gameObject);
				topWarPanel=null;
				if(TaskAndTeamPanel.instance!=null)
					TaskAndTeamPanel.instance.setLocation((int)DataUtils.getTopLeftGo.transform.localPosition.x, 99, 0);
			}
			return;
		}
		if(topWarPanel == null){
			topWarPanel =UICreate.create<TopWarPanel>(content, -115, 43, 300);
			topWarPanel.name = "topWarPanel";
			if(TaskAndTeamPanel.instance!=null)
				TaskAndTeamPanel.instance.setLocation((int)DataUtils.getTopLeftGo.transform.localPosition.x, 175, 0);
		}

	}

    public void DeliveryPanel(bool isShow) 
    {
        if (!isShow)
        {
            if (deliveryPanel != null)
            {
                GameObject.Destroy(deliveryPanel.gameObject);
                deliveryPanel = null;
            }
            return;
        }
        if (deliveryPanel == null)
        {
            deliveryPanel = UICreate.create<DeliveryPanel>(content, 550, 255, 0);
            deliveryPanel.name = "deliveryPanel";
        }
    }

	/// <summary>
	/// Hides or shows the whole container without destroying any widget; this is the only method
	/// here that makes content active again after hideTypePanel.
	/// </summary>
	public void setVisible(bool isVisible){
		this.content.gameObject.SetActive(isVisible);
	}

	/// <summary>
	/// The else-if chain stops at the first match, so its order decides which widget wins when a
	/// scene satisfies several checks. Scene 30201 opens the rank widget and requests the first
	/// ranking page via getfubenRankNextPage(0), while 40003 and 40001 open it without a request.
	/// Content is not reactivated here, so after hideTypePanel a widget created under content stays
	/// invisible until setVisible(true).
	/// </summary>
	public void showTypePanel(AssemblyCSharp.FubenTypeVo vo){
		if(FuBenUtil.isYouLinHeFuBen(vo.sceneId)){
			expFuben(true);
		}else if(vo.sceneId==30201){
			rankFuben(true);
			AppFacade.getInstance().SendNotification("sHegemontAllRank", HegemontUtil.getfubenRankNextPage(0));
		}else if(vo.sceneId==40003){
			rankFuben(true);
		}else if(vo.sceneId == 40001){
			rankFuben(true);
		}else if(FuBenUtil.isBeiJiFuBen(vo.sceneId)){
			beiJiFuben(true);
		}else if(FuBenUtil.isZhanYaoFuBen(vo.sceneId)){
			zuXianFuben(true);
		}else if(FuBenUtil.isZhuXianFuBen(vo.sceneId) || FuBenUtil.isZhenMoFuben(0)){
			zuXianFuben(true);
		}else if(FuBenUtil.isTaiXuFuBen(vo.sceneId)){
			taiXuFuben(true);
		}else if(FuBenUtil.isShushan()){
			ShuShanSuoYao(true);
		}else if(FuBenUtil.isCoupleFuben()){
		   coupleFuben(true);
		}else if (FuBenUtil.isFourxiangFuBen(0)){
			fourXiang(true);
		}else if (FuBenUtil.isGongBoss ()){
			GongBoss(true);
		}else if (FuBenUtil.isXianzhong()){
			xianzhongFuben(true);
		}else if (FuBenUtil.isBeastIsland()){
			beastFuben(true);
		}else if (FuBenUtil.isTowardsWelkin()){
			TowardsWelkin(true);
		}else if (AIFuBenUtil.isAiFuBen(MapConfig.currSceneId)){
			aiFuben(true);
		}else if (FuBenUtil.isTopWar()){
			TopWar(true);
		}else if (FuBenUtil.isInSelfDelivery())
        {
            DeliveryPanel(true);
        }else if (FuBenUtil.isTaiXuMiShi ()) {
			factionsiegeFuben (true);
		}else if (FuBenUtil.isFactionSiegeFuben()) {
			factionsiegeFuben(true);
		}else if(FuBenUtil.isFactionGuard()){
			FirePanel (true);
		}
	}
	
	/// <summary>
	/// Each toggle does nothing when its widget is absent, apart from rankFuben's singleton
	/// teardown and the TowardsWelkin notification, which always run; the container is deactivated
	/// last.
	/// </summary>
	public void hideTypePanel(){
		rankFuben(false);
		expFuben(false);
		zuXianFuben(false);
		beiJiFuben(false);
		taiXuFuben(false);
		ShuShanSuoYao(false);
		GongBoss(false);
		TowardsWelkin (false);
		xianzhongFuben(false);
		fourXiang(false);
		beastFuben(false);
		coupleFuben (false);
		aiFuben (false);
		TopWar (false);
        DeliveryPanel(false);
		factionsiegeFuben(false);
		FirePanel (false);
		content.SetActive(false);
	}	
}
