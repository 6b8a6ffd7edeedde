/*
 * Draws one row in a draggable list of designations and acts on it. createChildren builds all the
 * widgets once, with the equipped tag, the button and the finish label hidden. setData then stores
 * the item, and initData fills the widgets from the designation config and from the item's state.
 * A click on the row stores the designation in PlayerdesignationManager and opens
 * DesignationMesWindow, which reads that stored value. The button sends an unequip or equip
 * notification carrying the designation id; the choice depends on the name initData gave the
 * button.
 */
using UnityEngine;
using System.Collections.Generic;
using AssemblyCSharp;
using msg;

public class DseignationCell : DragListCell
{
	UILabel scoreLabel;               //堪比____战力
	UISprite boadSprite;                        //技能框
	UISprite NameSprite;
	private object data;
	Designation _Designation;
    UISprite iszb;
	private Color _Color;

	FinishLabel NohaveSprite;              //未达成

	Button Btn;
	protected override void createChildren()
	{
		transform.localScale = Vector3.one;
		// The row-click handler is assigned before base setup runs.
		onClick = onAllClick;
		base.createChildren();
		
		boadSprite = UICreate.createUISprite(gameObject, "board3_1", 0f, 0f, null, null);
		boadSprite.SetDimensions(450f, 112f, 1f);
		_Color = boadSprite.color;
		boadSprite.name = "itemBg";

		NameSprite = NGUITools.AddWidget<UISprite>(gameObject);                  //称号背景
		NameSprite.atlas = MyUISettings.atlas3;
		NameSprite.spriteName = "10010";
		NameSprite.transform.localPosition = new Vector3(-120, 16, 0);
		NameSprite.SetDimensions(210, 50);
		NameSprite.depth = 1;

		scoreLabel = UICreate.createLabelType(gameObject, "", 101020, -120, -20, 1, 1, 20);        //堪比
		scoreLabel.name = "scoreLabel";
		scoreLabel.effectStyle = UILabel.Effect.None;
		scoreLabel.depth = 2;

		iszb = UICreate.createUISprite(gameObject, "tab_bq2", 185f, 15f, null, null);
		// The label is a child of the tag sprite, so showing or hiding iszb also shows or hides
		// the text.
		UILabel sprite = UICreate.createLabel(iszb.gameObject, LanUtil.getValue(310524), -11, 34, 78, 26, 20);     //装备中
		iszb.SetDimensions(80, 80);
		iszb.depth = 2;
		iszb.gameObject.SetActive(false);
		sprite.depth = 10;
		sprite.transform.localEulerAngles = new Vector3(0, 0, -45);
		sprite.effectStyle = UILabel.Effect.None;

		Btn = UICreate.createButton(gameObject, LanUtil.getValue(268023), 140, 0, 154, 56, 28);   //穿戴
		Btn.setDepth(2);
		Btn.setSize(155, 50);
		Btn.onClick = OnBtnClick;
		Btn.labelColor = new Color(130f / 255, 70f / 255, 10f / 255);
		Btn.effectStyle(UILabel.Effect.None, Color.white);
		Btn.gameObject.SetActive(false);

		NohaveSprite = UICreate.createfinishlabel(gameObject, 4, 152, 0f, 0);
		NohaveSprite.gameObject.SetActive(false);
	}
	private void onAllClick(GameObject go)
	{
		// Must be set before getInstance: the popup reads _Designation in InitUI, which runs later
		// from OnLaterStart.
		PlayerdesignationManager.GetInstance()._Designation = _Designation;
		DesignationMesWindow.getInstance();

	}


	protected override void setData(object v)
	{
		data = v;
		initData();
	}
	private void initData()
	{
		_Designation = data as Designation;
		// Names the row GameObject after the designation id.
		name = _Designation.id.ToString();
		string designationcon = JsonUtil.getString(PlayerdesignationManager.GetInstance().GetPlayerdesignationconfig(), "designation." + _Designation.id + ".imageid");
		NameSprite.spriteName = JsonUtil.getString(PlayerdesignationManager.GetInstance().GetPlayerdesignationconfig(), "designation." + _Designation.id + ".imageid");
		NameSprite.atlas = MyUISettings.atlas4;
		List<object> list = JsonUtil.getMiniObject(PlayerdesignationManager.GetInstance().GetPlayerdesignationconfig(), "designation." + _Designation.id + ".lightenAttr") as List<object>;
		int score = 0;
		// Score adds up lightenAttr values: index 2 is multiplied by 0.85 and truncated, the
		// others by 9. For [10, 20, 100] that is 90 + 180 + 85 = 355.
		for (int i = 0; i < list.Count; i++)
		{
			if (i == 2)
			{                                   //攻击增加转单独的，与属性战力比系数为1：0.85
                score += (int)(int.Parse(list[i].ToString()) * 0.85f);
			}
			else
            {
                score += int.Parse(list[i].ToString()) * 9;                         //属性战力比系数为 9
			}
		}
		scoreLabel.text = LanUtil.getValue(268024) + score;

		// State 2 shows the equipped tag. The button stays hidden but is still renamed "Unload",
		// which is the name OnBtnClick checks.
		if (_Designation.state == 2)
		{
			Btn.gameObject.SetActive(false);
			Btn.name = "Unload";
			Btn.setText(LanUtil.getValue(268025));
			iszb.gameObject.SetActive(true);
			Btn.styleName = "Button";
		}
		else
		{
			// States 0 and 3 get no button. Any other state gets an orange "Wear" button.
			if (_Designation.state == 0 || _Designation.state == 3)
			{

				Btn.gameObject.SetActive(false);
			}
			else
			{
				Btn.gameObject.SetActive(true);
				Btn.name = "Wear";
				Btn.setText(LanUtil.getValue(268026));
				Btn.styleName = "ButtonOrange";
			}
			iszb.gameObject.SetActive(false);
		}

		// States 0 and 3 also show the finish label and use the board3_1 board; every other state
		// uses board3_2.
		NohaveSprite.gameObject.SetActive(_Designation.state == 0 || _Designation.state == 3);
		boadSprite.spriteName = ((_Designation.state == 0) || (_Designation.state == 3)) ? "board3_1" : "board3_2";

	}
	public void resetSelecte(bool light)
	{
		// Replaces the board sprite chosen in initData with a selection look, until initData runs
		// again.
		boadSprite.spriteName = light ? "defaultBaseboard4" : "defaultBaseboard3";

	}
	public override void clean()
	{
		if (boadSprite != null)
		{
			boadSprite = null;
		}
		base.clean();
	}

	private void OnBtnClick(GameObject go)
	{

		// Dispatches on the GameObject name set in initData, not on the button text.
		if (go.name == "Unload")
		{
            AppFacade.getInstance().SendNotification("sdisboardDesignation", _Designation.id);
		}
		else if (go.name == "Wear")
		{
            AppFacade.getInstance().SendNotification("sadornDesignation", _Designation.id);
			// The Wear button is hidden right after the request, so a repeat click cannot send it
			// twice.
			Btn.gameObject.SetActive(false);
		}
	}


}
