/*
 * Builds a result panel under a parent object: a background with an effect, a heading from
 * data["name"], the elapsed time and a silver total. expInit must run before Unity calls Start,
 * because Start reads Parent, data, passTime and totalsilver. onExit sends an exit notification
 * and then, through the default frame timer, a request to open a Lua window.
 */
using UnityEngine;
using System.Collections.Generic;
using AssemblyCSharp;
using msg;

public class bountyOverPanel:MonoBehaviour
{

	private GameObject Parent;
	private Dictionary<string,object> data;
	private UIAtlas atlas;
	private int passTime;
	private int totalsilver;
	
	private List<string> goodsID = new List<string>();
	
	/// <summary>
	/// Only stores its arguments; nothing is drawn until Start.
	/// </summary>
	public void expInit(GameObject p,Dictionary<string,object> data,UIAtlas atlas,int pTime,int silver){
		this.Parent=p;
		this.data=data;
		this.atlas = atlas;
		passTime = pTime;
		this.totalsilver = silver;
	}
	private void Start ()
	{
		SimpleBg bg = UICreate.createSimpleBg(Parent.gameObject, UrlManager.GetImagesPath("bg/bgjs_win.png"), 0, 0, 1000, 380);
		bg.depth = 0;
			
		
		UIEffect effect = UICreate.createEffect (bg.gameObject, UrlManager.ModelPath("GUI_shengli", "effects/mainUI"), 0, 0, -300, loadfish, true);
		UILabel name = UICreate.createLabelType(Parent.gameObject, LanUtil.getValue(181006)+data["name"], 101, 0, 0,1, 1, 20);
		name.fontSize = 24;
		name.transform.localPosition = new Vector3(0, 65, -250); 
		
		// passTime goes through DateUtil.MsToStr, so it is taken as milliseconds; the bracketed
		// hex tags colour the caption and the value separately, and each [-] closes the colour
		// before it.
		UILabel label = UICreate.createLabelType (Parent.gameObject, "[b4c8d2]"+LanUtil.getValue(181007)+"[-][00be00]"+DateUtil.MsToStr(passTime,true)+"[-]", 101024, 0, 0, 1, 1, 20);
		label.fontSize = 22;
		label.pivot = UIWidget.Pivot.TopLeft;
		label.transform.localPosition = new Vector3(-115, -5, -250);
		
		// The three lower labels share x -115 and a TopLeft pivot, so they line up in one column
		// and step down in y.
		UILabel label2 = UICreate.createLabelType (Parent.gameObject, "[b4c8d2]"+LanUtil.getValue(181067)+"[-][00be00]"+NumberUtil.FormatCount(totalsilver)+"[-]", 101024, 0, 0, 1, 1, 20);
		label2.fontSize = 24;
		label2.pivot = UIWidget.Pivot.TopLeft;
		label2.transform.localPosition = new Vector3(-115, -49, -250);
			
		UILabel label3 = UICreate.createLabelType (Parent.gameObject, LanUtil.getValue(181068), 139, 0, 0, 1, 1, 20);
		label3.fontSize = 24;
		label3.pivot = UIWidget.Pivot.TopLeft;
		label3.transform.localPosition = new Vector3(-115, -90, -250);
	}
	private void loadfish(GameObject go){
		// createEffect calls this back with the effect object, and it sets that object's render
		// queue through EffectUtil.
		EffectUtil.SetRenderQueue (go.transform, 3590);
	}

	public void onExit(GameObject go)
	{
		AppFacade.getInstance().SendNotification ("sFubenExit");
		// The open-window request goes through the default frame timer and is not sent in the same
		// call as the exit notification.
		FrameTimerManager.getTimer("default").add(0, 1, delegate {
			AppFacade.getInstance().SendNotification ("menuOpen", new ModuleParam("Lua_TaskBountyWindow"));
		});
	}
	
	private void loadAtlas (LoadParam param)
	{
	}
	
	void Update() {
		
	}
}
