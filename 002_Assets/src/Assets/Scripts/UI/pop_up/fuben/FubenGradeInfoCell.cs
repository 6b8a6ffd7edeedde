/*
 * Draws one selectable grade cell with a background, a level label, three stars and a grade marker
 * sprite. Start builds every widget, so setData and setLvl expect Start to have run. Title must be
 * set before setLvl, because both the level color and the marker sprite are chosen by comparing it
 * with localized grade names. The static lastSelected is shared by all cells, so a click hides the
 * frame on the previously selected cell.
 */
using System;
using UnityEngine;
using Proto;

public class FubenGradeInfoCell : MonoBehaviour
{
	public UIEventListener.VoidDelegate onChange;
	public UIAtlas atlas;
	private UISprite bg;
	private UILabel lblType;
	private UILabel lblLvl;
	private UILabel lblPassed;
	private UISprite star1;
	private UISprite star2;
	private UISprite star3;
	private UISprite selectbg;
	/// <summary>
	/// Shared by every cell, it holds the last clicked cell so its frame can be hidden when another
	/// cell is clicked.
	/// </summary>
	public static FubenGradeInfoCell lastSelected;
	public string title="";
	UISprite is_pass;

	private int level;
	void Start ()
	{
        bg = UICreate.createUISprite(gameObject, "baseboard2", 0, 0, onClick, atlas);
        bg.SetDimensions(108,108);
        lblLvl = UICreate.createLabel(gameObject, "", 0, 0, 100, 30, 20);
        lblLvl.pivot = UIWidget.Pivot.Center;
        lblLvl.color = new Color32(255,255,255,255);
        lblLvl.gameObject.transform.localPosition = new Vector3(0, 0, 0);
        lblLvl.fontSize = 17;
        lblPassed = UICreate.createLabel(gameObject, "", -24, -22, 100, 30, 20);
        lblPassed.color = new Color32(255, 0, 0, 255);
        lblPassed.gameObject.SetActive(false);
        lblLvl.effectStyle = UILabel.Effect.None;
        lblPassed.effectStyle = UILabel.Effect.None;

        star1 = UICreate.createUISprite(gameObject, "newstar1", -30, -27, null, atlas);
        star1.SetDimensions(30, 30);
        star2 = UICreate.createUISprite(gameObject, "newstar1", 0, -27, null, atlas);
        star2.SetDimensions(30, 30);
        star3 = UICreate.createUISprite(gameObject, "newstar1", 30, -27, null, atlas);
        star3.SetDimensions(30, 30);
        is_pass = UICreate.createUISprite(gameObject, "nortxt1", 0, 29, null, atlas);
        selectbg = UICreate.createUISprite(gameObject, "frame_xuanzhong", 0, 0, null, null);
        selectbg.gameObject.SetActive(false);
        selectbg.SetDimensions(108, 108);
        selectbg.depth = 5;
        selectbg.type = UISprite.Type.Sliced;
        selectbg.gameObject.SetActive(false);
    }

	public void setData(ProtoScriptInfo obj)
	{
		if (obj == null)
		{
			gameObject.SetActive (false);
		}
		else
		{
			gameObject.SetActive(true);

			int starLevel=obj.star_level;
			// Stars fill from the left: star_level 2 lights star1 and star2 and leaves star3
			// empty.
			star1.spriteName=starLevel>0?"newstar2":"newstar1";
			star2.spriteName=starLevel>1?"newstar2":"newstar1";
			star3.spriteName=starLevel>2?"newstar2":"newstar1";

			// The red label shows only for entries whose is_pass equals 0.
			lblPassed.gameObject.SetActive(obj.is_pass==0);
		}
	}

	public string setColorLvl(){
		// Returns a hex color chosen by which localized grade name title equals; any other title
		// gets c4c4c4.
		if (title.Equals (LanUtil.getValue("102375"))) {
			return "3ecc22" ;
		}else if (title.Equals (LanUtil.getValue("102376"))) {
			return "20dcde" ;
		}else if (title.Equals (LanUtil.getValue("102377"))) {
			return "ec26ea" ;
		}else if (title.Equals (LanUtil.getValue("110528"))) {
			return "ea1a1a";
		} else {
			return "c4c4c4";
		}
	}

	public void setLvl(int lvl)
	{
		level=lvl;
		// lvl packs two numbers: 2085 splits into zhuan 2 and lv 85, and zhuan 0 picks the shorter
		// format.
		int zhuan = lvl / 1000;
		int lv = lvl % 1000;
		// The player level is compared with the packed value as it is, not with lv alone.
		if(PlayerData.getInstance().data.lvl>=lvl){
			if(zhuan==0){
				lblLvl.text=string.Format(LanUtil.getValue("110529"),setColorLvl(),lv);
			}else{
				lblLvl.text=string.Format(LanUtil.getValue("110530"),setColorLvl(),zhuan,lv);
			}
			if (title.Equals (LanUtil.getValue("102375"))) {
				is_pass.spriteName = "nortxt2";
			}
			if (title.Equals (LanUtil.getValue("102376"))) {
				is_pass.spriteName = "diftxt2";
			}
			if (title.Equals (LanUtil.getValue("102377"))) {
				is_pass.spriteName = "helltxt2";
			}
			if (title.Equals (LanUtil.getValue("110528"))) {
				is_pass.spriteName = "etxt2";
			}
		} else {
			// Below the required level, the formats take no color argument and the marker uses the
			// sprites ending in 1 instead of 2.
			if(zhuan==0){
				lblLvl.text=string.Format(LanUtil.getValue("110531"),lv);
			}else{
				lblLvl.text=string.Format(LanUtil.getValue("110532"),zhuan,lv);
			}
			if (title.Equals (LanUtil.getValue("102375"))) {
				is_pass.spriteName = "nortxt1";
			}
			if (title.Equals (LanUtil.getValue("102376"))) {
				is_pass.spriteName = "diftxt1";
			}
			if (title.Equals (LanUtil.getValue("102377"))) {
				is_pass.spriteName = "helltxt1";
			}
			if (title.Equals (LanUtil.getValue("110528"))) {
				is_pass.spriteName = "etxt1";
			}
		}
	}

	public void onClick(GameObject g)
	{
		// The clicked cell is always framed, even if it was already selected.
		setSelected(true);
		// onChange fires only when switching from another cell; the first click, with lastSelected
		// null, selects without calling it.
		if (lastSelected != this && lastSelected != null)
		{
			lastSelected.setSelected(false);
			onChange(this.gameObject);
		}

		lastSelected=this;
	}

	public void setSelected(bool s)
	{
		selectbg.gameObject.SetActive(s);
	}
}
