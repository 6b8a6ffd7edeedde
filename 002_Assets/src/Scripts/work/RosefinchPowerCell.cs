/*
 * Shows one reward row of the RosefinchPower activity. The row is built once with a background,
 * five hidden recommended-item icons, a condition text, a reward text, status marks and a claim
 * button. It is then filled from a YulingNode. The condition, recommendations and reward text come
 * from the activity config under the node id, and the recommended icons are chosen by the player's
 * career. The node's state picks the not-reached, claimable or claimed look, and the claim button
 * sends S_getYulingAward with the node id.
 */
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;
using msg;

public class RosefinchPowerCell : AssemblyCSharp.DragListCell
{
	private UILabel MesLabel;
	private UILabel awardlabel;
	private UILabel RecommendLabel;
    private FinishLabel state;
	private FinishLabel finishState;
	private UISprite boadSprite;
	/// <summary>
	/// Entry 0 is empty, so the config's part value indexes this array directly from 1 to 12; the
	/// texts are looked up each time a cell is constructed.
	/// </summary>
	private string[] indexname = { "", LanUtil.getValue(266070),
                                       LanUtil.getValue(266071),
                                       LanUtil.getValue(266072), 
                                       LanUtil.getValue(266073),
                                       LanUtil.getValue(266074),
                                       LanUtil.getValue(266075),
                                       LanUtil.getValue(266076),
                                       LanUtil.getValue(266077),
                                       LanUtil.getValue(266078),
                                       LanUtil.getValue(266079),
                                       LanUtil.getValue(266080),
                                       LanUtil.getValue(266081)
};
	/// <summary>
	/// Entry 0 is empty; config color values index this array from 1 to 5.
	/// </summary>
	private string[] colorname = {"", LanUtil.getValue(266082),
                                      LanUtil.getValue(266083),
                                      LanUtil.getValue(266084) , 
                                      LanUtil.getValue(266085),
                                      LanUtil.getValue(266086)};
	private List<PackImage> iconlist;
	private object data;
    private NumberImage GradeImage;
	private msg.YulingNode YulingNode;
	private Button GetGradereward;
    private UISprite fayin;

	protected override void createChildren () 
	{
		transform.localScale = Vector3.one;
		
		onClick = onAllClick;
		base.createChildren ();
		boadSprite = UICreate.createUISprite (gameObject, "board5_1", 0, 0, null, null);
		boadSprite.SetDimensions (750, 158);
		boadSprite.depth = 1;
		boadSprite.name = "itemBg";
		iconlist = new List<PackImage> ();
		// Five icon slots at x -310, -210, -110, -10 and 90. They stay hidden until initData fills
		// them, so a recommendation list can hold at most five items.
		for (int i = 0; i < 5; i++) 
		{
            PackImage wing = UICreate.createGameObject(gameObject, -310 + i * 100, -25, 10).AddComponent<PackImage>();
			wing.setPackImageDepth(3);
			wing.cellType = PackConfig.cellClickType.GETURL;
			wing.showItemCount = false;
		
			wing.gameObject.SetActive(false);

            UISprite tipbg = UICreate.createUISprite(wing.gameObject, "tab_bq0_1", -8, 26, null, null);
            tipbg.SetDimensions(70, 32);
            tipbg.depth = 15;

            UILabel tiplabel = UICreate.createLabelType(tipbg.gameObject, LanUtil.getValue(310125), 101024, -28, 3, 50, 20);
            tiplabel.depth = 20;
            iconlist.Add(wing);
		}

        MesLabel = UICreate.createLabelType(gameObject, "", 124020, -348, 52, 1, 1);
        MesLabel.pivot = UIWidget.Pivot.Left;
		MesLabel.depth = 3;

        // The reward label is a child of the message label and is placed after it by width;
        // initData moves it again once the text is set.
        awardlabel = UICreate.createLabelType(MesLabel.gameObject, "", 124020, MesLabel.width + 38, 52, 1, 1);
        awardlabel.pivot = UIWidget.Pivot.Left;
		awardlabel.depth = 3;
		state = UICreate.createfinishlabel (gameObject, 3, 300, -20, 0);
		state.gameObject.SetActive (false);
		state.setDepth (3);

		finishState = UICreate.createfinishlabel (gameObject, 0, 300, -20, 0);
		finishState.gameObject.SetActive (false);
		finishState.setDepth (3);
		
		GetGradereward = UICreate.createButton (gameObject, LanUtil.getValue(266021), 380, -20, 154, 56, 28);
        GetGradereward.transform.localPosition = new Vector3(290, 0f, 10);//规定按钮的显示层序
        GetGradereward.SetStyleName("ButtonOrange");
        GetGradereward.name = "GetGradereward";
        GetGradereward.setDepth(3);
		GetGradereward.onClick = onClickHandler;
        GetGradereward.setSize(150, 50);
		GetGradereward.isHaveGetEffect = true;
		GetGradereward.gameObject.SetActive (false);

        //fayinjinghua
        fayin = UICreate.createUISprite(MesLabel.gameObject, "fayin_jinghua", MesLabel.width+20, 52, onfayinClick, null);
        fayin.depth = 2;
        fayin.SetDimensions(30, 32);
	}
	
	/// <summary>
	/// The button is shown only in state 1, so this claim is sent only for a claimable node.
	/// </summary>
	private void onClickHandler(GameObject go)
	{
		AppFacade.getInstance().SendNotification("S_getYulingAward", YulingNode.id);
	}
	
	public void onAllClick(GameObject go)
	{
		
	}
	
	public void onTipClick(GameObject go)
	{
		// initData names each icon after its item id, so go.name is used as the id here.
		ToolVO tempVO =   MoreUtil.getVoById(go.name);
		ItemDetailUtil.openDetail(PackConfig.cellClickType.GETURL,tempVO);
		
	}
    public void onfayinClick(GameObject go)
    {
        FloatTextControl.addCenterMulti(LanUtil.getValue(266022));
    }
	protected override void setData (object v)
	{
		// The raw value is kept and cast inside initData.
		data = v;

	
		
		initData ();
	}
	
	private void initData()
	{
		YulingNode = data as msg.YulingNode;
		// All icons are hidden first, so a reused cell does not keep the icons of its previous
		// row.
		for (int i = 0; i < iconlist.Count; i++) 
		{
			iconlist[i].gameObject.SetActive(false);
		}
		// The condition holds grade, color and star as two-element lists plus a part value.
		// Element 0 builds the first text and element 1 the second, and each text collects its
		// grade, color and star parts in turn.
		Dictionary<string, object> conditionpanel = JsonUtil.getMiniObject (ActivityManager.GetInstance().GetActivityconfig (), "100000002.RosefinchPower." + YulingNode.id + ".condition") as Dictionary<string, object>;
		string gradepanel = "";
		string gradepanel1= "";
		List<object> gradelist = conditionpanel ["grade"] as List<object>;
		if (gradelist != null) 
		{
            gradepanel = gradelist[0] + LanUtil.getValue(266090);
            gradepanel1 = gradelist[1] + LanUtil.getValue(266090);
		}

		List<object> colorlist = conditionpanel ["color"] as List<object>;
		if (colorlist != null) 
		{
            gradepanel = gradepanel + colorname[int.Parse(colorlist[0].ToString())] + LanUtil.getValue(LanUtil.getValue(310130));
            gradepanel1 = gradepanel1 + colorname[int.Parse(colorlist[1].ToString())] + LanUtil.getValue(LanUtil.getValue(310130));
		}

		List<object> starelist = conditionpanel["star"] as List<object>;
		if (colorlist != null) 
		{
            gradepanel = gradepanel + starelist[0].ToString() + LanUtil.getValue(266092);
            gradepanel1 = gradepanel1 + starelist[1].ToString() + LanUtil.getValue(266093);
		}

		// part is required and must be between 0 and 12 to index indexname.
		int partindex = int.Parse (conditionpanel["part"].ToString ());
        
		// The format key is resolved twice before it fills in the two condition texts and the part
		// name.
		MesLabel.text = string.Format (LanUtil.getValue(LanUtil.getValue(310131)),gradepanel, gradepanel1, indexname [partindex]);
        // Once the text is set, the message width changes, so the reward label and the icon are
        // moved to follow it.
        awardlabel.transform.localPosition = new Vector3(MesLabel.width + 38, 0, 0);
        fayin.transform.localPosition = new Vector3(MesLabel.width+20, 0, 0);

		List<object> RecomList = JsonUtil.getMiniObject (ActivityManager.GetInstance().GetActivityconfig (), "100000002.RosefinchPower." + YulingNode.id + ".Recommend") as List<object>;
        int shouwidth = 0;
		if (RecomList != null) 
		{
			// career is used 1-based: career 2 takes the second recommendation list.
			List<object> recomlist = RecomList[PlayerData.getInstance().data.career - 1] as List<object>;
			if (recomlist != null) 
			{
				for (int i = 0; i < recomlist.Count; i++) 
				{
					iconlist[i].Value = MoreUtil.getVoById(recomlist[i].ToString());
					iconlist[i].gameObject.SetActive(true);
					iconlist[i].name = recomlist[i].ToString();
                    // SetQueue runs on the icon's hot effect to set its render queue.
                    iconlist[i].setHoteffActive(true, SetQueue, 1);
                    shouwidth = i;
				}
			}

		}

        string xianzhi="[ff1400]";
        int doneCount = 0;
		// State 0 is grey and not reached, with a count of 0. State 1 is claimable, with the
		// button and its effect shown. Any other value shows the claimed mark. States 1 and above
		// count as 1 of 1.
		if (YulingNode.state == 0) {
		
			GetGradereward.gameObject.SetActive(false);
			GetGradereward.delectGetEffect();
			state.gameObject.SetActive(true);
			finishState.gameObject.SetActive(false);
            MesLabel.color = new Color(0.50980395f, 0.50980395f, 0.50980395f, 1f);
            awardlabel.color = new Color(0.50980395f, 0.50980395f, 0.50980395f,1f);
            boadSprite.spriteName = "board5_1";
            doneCount = 0;
		} else if (YulingNode.state == 1) {

            GetGradereward.gameObject.SetActive(true);
			GetGradereward.addGetEffect();
			state.gameObject.SetActive(false);
            finishState.gameObject.SetActive(false);
            boadSprite.spriteName = "board5_2";
            MesLabel.color = new Color(0.23529412f, 0.39215687f, 0.43137255f, 1f);
            awardlabel.color = new Color(0.23529412f, 0.39215687f, 0.43137255f, 1f);
            doneCount = 1;
		}else
		{
            
			GetGradereward.gameObject.SetActive(false);
			GetGradereward.delectGetEffect();
			state.gameObject.SetActive(false);
            finishState.gameObject.SetActive(true);

            boadSprite.spriteName = "board5_3";
            MesLabel.color = new Color(0.50980395f, 0.27450982f, 0.039215688f, 1f);
            awardlabel.color = new Color(0.50980395f, 0.27450982f, 0.039215688f, 1f);
            doneCount = 1;
		}
        // "[-]" closes an NGUI color tag before the count is appended, giving for example
        // "award(1/1)".
        awardlabel.text =JsonUtil.getString(ActivityManager.GetInstance().GetActivityconfig(), "100000002.RosefinchPower."+YulingNode.id+".award") + "[-](" + doneCount + "/1)";
       
	}
    private void SetQueue(GameObject go)
    {
        // The effect gets render queue 3450 and is then passed to EffectUtil.SetClip.
        EffectUtil.SetRenderQueue(go.transform, 3450);
        EffectUtil.SetClip(go);
    }

	public override void clean ()
	{
		// Only the background reference is dropped here before the base cleanup.
		if (boadSprite != null) {
			boadSprite = null;
		}
		base.clean ();
	}
}
