/*
 * Shows a popup with one server's details and an action button. getInstance stores the server in
 * the static data field and, when no popup exists, creates the GameObject under the window anchor
 * with this component and a UIPanel. OnLaterStart then adds a screen-wide close collider, sets
 * size and depth, and InitUI builds labels from data. destroy restores the background that
 * SetDepth changed and clears instance so the next getInstance builds a new popup. The button
 * enters the chosen server's scene after a boom check.
 */
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;


/// <summary>
/// 跨服天界面数据面板
/// </summary>
public class SpanMapTip : BlankWindow
{
	private static SpanMapTip instance;
	private static UIPanel panel;
	public static GameObject parent = null;
	private UIEventListener listener;
	
	private string[] Lvmes = new string[]{"",LanUtil.getValue(264015),
												LanUtil.getValue(264016),
												LanUtil.getValue(264017)};

	private int blackBgDepth;
	private Vector3 blackBgp;
	private Transform tipsBG;
	
	public static int Skillid;
	public static int Skilllevel;
	public static msg.SingleServer data;


	public static SpanMapTip getInstance(msg.SingleServer skilllevel)
	{
		// data is assigned before the instance is created so that InitUI, run later from
		// OnLaterStart, can read it.
		data = skilllevel;
		if (instance == null)
		{
			GameObject go = UICreate.createGameObject(GameObject.Find("UI Root (2D)/Camera/Anchor/window"),0,0,0);
			instance = go.AddComponent<SpanMapTip>();
			panel = go.AddComponent<UIPanel>();
			go.name = "ItemDetail";
		}
		
		return instance;
	}
	
	protected override void OnLaterStart()
	{
		base.OnLaterStart();
		GameObject closeCollider = new GameObject();
		closeCollider.transform.parent = transform;
		closeCollider.name = "CloseCollider";
		// The 5000 by 5000 collider lies behind the tip, so a click anywhere outside its widgets
		// closes it.
		closeCollider.AddComponent<BoxCollider>().size = new Vector3(5000,5000);
		closeCollider.AddComponent<UIWidget>();
		closeCollider.transform.localPosition = Vector3.zero;
		closeCollider.transform.localScale = Vector3.one;
		
		listener = UIEventListener.Get(closeCollider);
		listener.onClick = onClick;
		SetBGSize(296, 363);
		
		// The tip sits 100 above the newest popup depth; this must run before InitUI because the
		// labels take depth+3 and depth+4.
		SetDepth(PopupUtil.getNewDepth() +100);
		InitUI();
	}
	private void onClick(GameObject go)
	{
		// Clearing the handler first keeps a second click during teardown from calling destroy
		// again.
		listener.onClick = null;	
		destroy();
	}
	
	public override void destroy()
	{
		base.destroy();
		if(tipsBG != null)
		{
			// Puts back the depth and position that SetDepth saved for transparentBg.
			tipsBG.GetComponent<UIPanel>().depth = blackBgDepth;
			tipsBG.transform.localPosition = blackBgp;
		}
		instance = null;
		GameObject.Destroy(gameObject);
	}
	
	private void InitUI()
	{

		// Has an effect only when panel exists; it sets the render queue to start at 3440 instead
		// of the default 3400.
		updateReaderQ(3440);
			
		
		//名字
		bg.pivot = UIWidget.Pivot.Top;
		UILabel name = UICreate.createLabelType(bg.gameObject, "",101022 ,0,-35,1,1,20);
		name.depth = depth + 4;
		name.text = data.sNm;
		
		UICreate.createUISprite(bg.gameObject, "tipsj", 0, -50,null).depth = depth + 3;
		
		
		UILabel tipsLable = UICreate.createLabelType(bg.gameObject, "",101020 ,0,-25,1,1,20);
		tipsLable.pivot = UIWidget.Pivot.TopLeft;
		tipsLable.spacingY = 10;
		tipsLable.transform.localPosition = new Vector3(-110f,-88f,0);
		tipsLable.depth = depth + 4;
		
		string lb = "";
		lb = string.Format(LanUtil.getValue("288068"),data.factionName);
		lb += string.Format(LanUtil.getValue("288069"),data.leaderName);
		tipsLable.text = lb;
		
		UILabel tipsLable2 = UICreate.createLabelType(bg.gameObject, "",101020 ,0,-25,1,1,20);
		tipsLable2.pivot = UIWidget.Pivot.TopLeft;
		tipsLable2.spacingY = 10;
		tipsLable2.transform.localPosition = new Vector3(-110f,-155f,0);
		tipsLable2.depth = depth + 4;
		
		string lb2 = "";
		lb2 = string.Format(LanUtil.getValue("288070"),data.boom);
		lb2 += string.Format(LanUtil.getValue("288071"),data.index);
		lb2 += LanUtil.getValue("288072");
		tipsLable2.text = lb2;
		
		UICreate.createUISprite(bg.gameObject, "tipsj", 0, -240,null).depth = depth + 3;

		//按钮
		Button btnSubmit = UICreate.createButton(bg.gameObject, data.psId == ServerConfig.psId ? LanUtil.getValue(288059) : PlayerData.getInstance ().data.level<390 ? LanUtil.getValue(288061) :  LanUtil.getValue(288062), 0, -295,154,56,28);
		btnSubmit.name = "btnSubmit";
		btnSubmit.setDepth(depth + 4);
		btnSubmit.styleName = "ButtonOrange";
		btnSubmit.onClick = onButton;
		

		// Shrinks the background from 363 to 330 high; with pivot Top, y = 330/2 = 165 puts its
		// top at 165 and its bottom at -165.
		bg.SetDimensions(296,330);
		bg.transform.localPosition = new Vector3(0,bg.height/2,0);
	}
	private void onButton(GameObject go)
	{
		
		// The boom check applies only to other servers: with boom 499 the tip shows 288066 and
		// stays open, while the own server always proceeds.
		if (data.psId != ServerConfig.psId)
		{
			if(data.boom<500)
			{
				FloatTextControl.addCenterMulti(LanUtil.getValue(288066));
				return;
			}
		}
	
		
		// Level below 390 reads "DcollectPos", otherwise "HcollectPos"; config[0] is sent with
		// psId to enter the scene, and the whole list is passed to navigateContinue.
		List<object> config = JsonUtil.getMiniObject(SkyStairConfig.getInvadeConfig(),PlayerData.getInstance().data.level<390 ?
		                                             "DcollectPos" : "HcollectPos") as List<object>;
		AppFacade.getInstance().SendNotification("sEnterSpanScene",new List<object>(){data.psId,config[0]});
		SpanManager.GetInstance().navigateContinue(RolePlayer.HOOK,config,-1);
		destroy();
	}
	
	public void updateReaderQ(int d = 3400)
	{
		if(panel!= null)
		{
			panel.renderQueue = UIPanel.RenderQueue.StartAt;
			panel.startingRenderQueue = d;
		}
	}
	
	/// <summary>
	/// 设置tips深度方法
	/// </summary>
	/// <param name="d">窗口深度</param>
	public void SetDepth(int d)
	{
		depth = d;
		// Looks for a sibling named transparentBg; its depth and position are saved so destroy can
		// restore them.
		tipsBG = transform.parent.FindChild("transparentBg");
		
		if(tipsBG != null)
		{
			blackBgDepth = tipsBG.GetComponent<UIPanel>().depth;
			blackBgp = tipsBG.transform.localPosition;
			tipsBG.GetComponent<UIPanel>().depth = d+1;
			// The background goes to d+1 and z -400 so the panel at d+2 and the bg at d+3 draw
			// above it.
			tipsBG.transform.localPosition = new Vector3(blackBgp.x,blackBgp.y,-400);
		}
		panel.depth = d+2;
		bg.depth = d+3;
		
		
	}

	/// <summary>
	/// depth is static, so every SpanMapTip and the values set in SetDepth share one value.
	/// </summary>
	public static int depth = 0;

}
