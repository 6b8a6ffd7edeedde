/*
 * One row of the consumption-reward list. SetUI builds a background, a progress label, a
 * horizontally scrolling strip of award icons, a claim button with an effect and a finished
 * marker, then calls SetState to style them from the row's ConsumDataVO. SetState uses the widgets
 * SetUI creates, so SetUI must run first. ConsumeGiftPanel creates one cell per row. The claim
 * button sends "sGetComsumGiftBonus" with the row's index while the panel's endTime is positive.
 * Icon effects are clipped to the enclosing panels and moved to render queue 3500.
 */
using AssemblyCSharp;
using UnityEngine;

/// <summary>
/// 消费有礼节点
/// </summary>
public class ConsumeGiftCell:MonoBehaviour
{
    private FinishLabel iconState;
    private Button giveBtn;
    public ConsumDataVO data;
	private UILabel msgLab;
	private UISprite bg;
    private UIEffect effect;
	public void SetUI(ConsumDataVO data)
    {
        this.data = data;
		bg = UICreate.createUISprite(gameObject,"board5_1",0,0);
		// UIDragScrollView lets a drag on the row scroll the outer list. The BoxCollider is sized
		// to the background so the whole row takes input.
		bg.gameObject.AddComponent<UIDragScrollView>();
		bg.SetDimensions(710,158);
		bg.gameObject.AddComponent<BoxCollider>().size = new Vector3(bg.width,bg.height,1);
		bg.depth = 1;
		msgLab = UICreate.createLabel(bg.gameObject,string.Format(LanUtil.getValue("300004"), data.conditionMoney),-381+50,25+30,100,30,24);
		msgLab.depth = bg.depth+1;
		msgLab.effectStyle = UILabel.Effect.None;
		UIScrollView scoll = UICreate.create<UIScrollView>(bg.gameObject, -189, -20);
		// The award strip is clipped to a 480 by 94 region offset 72 in x, and it scrolls
		// horizontally inside the row.
		scoll.panel.baseClipRegion = new Vector4(72, 0, 480, 94);
    
		scoll.movement = UIScrollView.Movement.Horizontal;
		scoll.panel.depth = PopupUtil.getNewDepth();
		scoll.panel.clipping = UIDrawCall.Clipping.SoftClip;
		// The strip's render queue starts at 3496, below the 3500 that LoadFinish gives icon
		// effects, so those effects draw over it.
		scoll.panel.renderQueue = UIPanel.RenderQueue.StartAt;
		scoll.panel.startingRenderQueue = 3496;
		UIGrid grid = UICreate.create<UIGrid>(scoll.gameObject, -110,0);
		grid.cellHeight = 85;
		grid.cellWidth = 90;
		for (int i = 0; i < data.awardList.Count; i++)
		{
			PackImage pack = UICreate.create<PackImage> (grid.gameObject, 0f, 0f);
			pack.cellType = PackConfig.cellClickType.DEFAULT;
			pack.ChangeItemFramSize(85,85);
			// Each award's item is looked up by its id as a string, and that ToolVO gets the
			// award's count before being shown.
			ToolVO thisTool = MoreUtil.getVoById(data.awardList[i].itemId.ToString());
			thisTool.counts = data.awardList[i].count;
			pack.Value = thisTool;
			pack.setBoxColliderPro (Vector2.zero, new Vector2 (70, 60));
			pack.SetHotActive (true, 0.8f, "tab_bq1", "외형", -11, 11, -2, 25);
			// LoadFinish runs when each icon's hot effect has loaded.
			pack.setHoteffActive(true, LoadFinish, 1f);
		}

        giveBtn = UICreate.createButton(bg.gameObject, LanUtil.getValue("300001"), 260, -25, 154, 56, 28);
        giveBtn.onClick = GetBonusClick;
        giveBtn.setDepth(bg.depth + 1);
        giveBtn.SetStyleName("ButtonOrange");

        // ClipPanel is the load callback that clips the button effect to its panel.
        effect = UICreate.createEffect(giveBtn.gameObject, UrlManager.ModelPath("GUI_anTY", "effects/mainUI"), 0, 0, 0, ClipPanel);

        iconState = UICreate.createfinishlabel(gameObject, 0, 288, -23);
        SetState();
    }

    private void ClipPanel(GameObject go)
    {
        EffectUtil.SetClip(go);
    }

    /// <summary>
    /// Builds a clip rectangle for a loaded effect. The x edges come from the nearest enclosing
    /// panel (the award strip), and the y edges come from the panel above this cell's grandparent
    /// (the outer list). Each panel's z is set to 0 while its corners are read, then restored. If
    /// the outer panel is not found, the strip's own y edges are used. Render queue 3500 is applied
    /// even when no panel is found.
    /// </summary>
    private void LoadFinish(GameObject go)
    {
        UIPanel panel = NGUITools.FindInParents<UIPanel>(go);
        if (panel != null)
        {
            Vector3 pos = panel.transform.position;
            panel.transform.position = new Vector3(pos.x, pos.y, 0);
            Vector3 or = panel.worldCorners[0];
            Vector3 tr = panel.worldCorners[2];
            Vector3 orY = panel.worldCorners[0];
            Vector3 trY = panel.worldCorners[2];

            panel.transform.position = pos;
            GameObject parentPanelGo = transform.parent.parent.gameObject;

            panel = NGUITools.FindInParents<UIPanel>(parentPanelGo);
            if (panel != null)
            {
                pos = panel.transform.position;
                panel.transform.position = new Vector3(pos.x, pos.y, 0);
                 orY = panel.worldCorners[0];
                 trY = panel.worldCorners[2];
                panel.transform.position = pos;
            }
            Vector4 v = new Vector4(or.x, orY.y, tr.x, trY.y);
            EffectUtil.SetClip(go, v);
        }

        EffectUtil.SetRenderQueue(go.transform, 3500);
    }

    /// <summary>
    /// CloseActivity sets endTime to 0, after which clicking shows a message instead of sending the
    /// request.
    /// </summary>
    private void GetBonusClick(GameObject go)
    {
        if (ConsumeGiftPanel.instance.endTime > 0)
        {
            AppFacade.getInstance().SendNotification("sGetComsumGiftBonus", data.index);
        }
        else
        {
            FloatTextControl.addCenterMulti(LanUtil.getValue(296018));
        }
    }

    /// <summary>
    /// Every call first resets the widgets: marker and button shown, effect hidden. It then adjusts
    /// them by state. State 1 shows the button with its effect on board5_2. State 2 hides the
    /// button and uses board5_3 with marker 0. State 3 hides the button and uses board5_1 with
    /// marker 9. Any other state keeps the reset look with the current background and label colour.
    /// </summary>
    public void SetState()
    {
        iconState.gameObject.SetActive(true);
        giveBtn.gameObject.SetActive(true);
        effect.gameObject.SetActive(false);
        // The progress is appended to the label. For example, conditionMoney 100 with comsumGold
        // 30 adds "（30/100）" after the formatted text.
        msgLab.text = string.Format(LanUtil.getValue("300004"), data.conditionMoney)+ "（" + data.comsumGold + "/" + data.conditionMoney+"）"; 
        switch (data.state)
        {
            case 1:
                iconState.gameObject.SetActive(false);
                effect.gameObject.SetActive(true);
                giveBtn.gameObject.SetActive(true);
                bg.spriteName = "board5_2";
				msgLab.color = new Color32(60,100,110,255);
                break;
            case 2:
                giveBtn.gameObject.SetActive(false);
                bg.spriteName = "board5_3";
				msgLab.color = new Color32(130,70,10,255);
                iconState.changefinish(0);
                break;
            case 3:
                giveBtn.gameObject.SetActive(false);
                iconState.changefinish(9);
                bg.spriteName = "board5_1";
				msgLab.color = new Color32(60,100,110,255);
                break;
        }
    }
}
