/*
 * Builds and fills one list cell for a zhanyao level. createChildren loads the fuben atlas
 * asynchronously, and initUI builds the sprites and label once it arrives. setData then shows the
 * level's name, background image, pass mark and up to three stars, or a red text and a lock sprite
 * when the level hasn't started. Data given before the atlas loads is parked in objData and
 * applied at the end of initUI, so callers may call setData at any time. selected swaps the
 * selection sprite and moves it.
 */
using System;
using UnityEngine;
using AssemblyCSharp;
using System.Collections.Generic;
using Proto;
namespace AssemblyCSharp
{
public class FuBenZhanyaoCell : ListCell
{
	private Image bg1;
	private UISprite bg2;
	private UISprite selectBg;
	private UISprite state;
	private UISprite star1;
	private UISprite star2;
	private UISprite star3;
	private UILabel lblName;
	private Button btnChallenge;

	/// <summary>
	/// Holds data passed to setData before initUI ran; initUI replays it once the widgets exist.
	/// </summary>
	private object objData;

	protected override void createChildren()
	{
		// The load completes later, so every widget stays null until initUI runs as the callback.
		LoadManager.getInstance().LoadModuleResource(UrlManager.ModuleAtlasPath("fubenAtlas", "").Replace("?", ""), initUI, null, null, null, 2);
	}

	private void initUI(LoadParam param)
	{
		UIAtlas atlas = param.uiatlas;
		bg1 = UICreate.create<Image>(this.gameObject, 0, 0, 0);
		bg1.enable = false;
		bg1.setLocation(58, -40, 0.01f);
		bg2 = UICreate.createUISprite(this.gameObject, "state1", 55, -38, null, atlas);
		bg2.depth = 1;
		selectBg = UICreate.createUISprite(this.gameObject, "fuben_item_selected", 65, -90, null, atlas);
		selectBg.depth = -1;
		state = UICreate.createUISprite(this.gameObject, "lock_bg", 63, -40, null, atlas);
		state.gameObject.SetActive(false);
		UICreate.createUISprite(this.gameObject, "bg2", 62, -140, null, atlas);
		star1 = UICreate.createUISprite(this.gameObject, "iconb_star", 32, -110, null, null);
		star2 = UICreate.createUISprite(this.gameObject, "iconb_star", 54, -110, null, null);
		star3 = UICreate.createUISprite(this.gameObject, "iconb_star", 75, -110, null, null);

		lblName = UICreate.createLabel(this.gameObject, "", 32, -140, 100, 30, 20);
		if (objData != null)
			setData(objData);
	}

	/// <summary>
	/// A null bg1 means initUI hasn't run yet, so the data is only stored.
	/// </summary>
	protected override void setData(object obj)
	{
		if (bg1 == null)
		{
			objData = obj;
			return;
		}
		// Reads the keys name, index, is_started, is_passed, start_level and lvl; the index value
		// picks the background image file.
		Dictionary<string, object> dic = obj as Dictionary<string, object>;
		lblName.text = dic["name"].ToString();
		bg1.Url = UrlManager.GetImagesPath("fuben/zhanyao_item_bg" + dic["index"] + ".png");
		bool b = (Convert.ToInt32(dic["is_started"]) == 1);
		selectBg.gameObject.SetActive(b);
		if (b)
		{
			lblName.color = new Color(0, 1, 0);
			bg2.gameObject.SetActive(Convert.ToInt32(dic["is_passed"]) == 1);
			state.gameObject.SetActive(false);
			bg1.gameObject.SetActive(true);

			// start_level is the number of lit stars, and each star is lit when start_level
			// exceeds its position. With 2, star1 and star2 use iconb_star and star3 uses
			// iconb_starban.
			if (Convert.ToInt32(dic["start_level"]) > 0)
				star1.spriteName = "iconb_star";
			else
				star1.spriteName = "iconb_starban";
			if (Convert.ToInt32(dic["start_level"]) > 1)
				star2.spriteName = "iconb_star";
			else
				star2.spriteName = "iconb_starban";
			if (Convert.ToInt32(dic["start_level"]) > 2)
				star3.spriteName = "iconb_star";
			else
				star3.spriteName = "iconb_starban";

		}
		else
		{
			// In the locked branch the name is replaced: one text when the player's level already
			// meets dic["lvl"], otherwise a format text that takes the required level.
			if (PlayerData.getInstance().data.lvl >= Convert.ToInt32(dic["lvl"]))
				lblName.text = LanUtil.getValue("102335");
			else
				lblName.text = string.Format(LanUtil.getValue("102336"), dic["lvl"]);
			lblName.color = new Color(1, 0, 0);
			state.gameObject.SetActive(true);
			bg1.gameObject.SetActive(false);
			bg2.gameObject.SetActive(false);
			star1.spriteName = "iconb_starban";
			star2.spriteName = "iconb_starban";
			star3.spriteName = "iconb_starban";
		}
	}

	/// <summary>
	/// Does nothing before initUI has created selectBg. The selected sprite is shown at y -42 and
	/// the normal one at y -90.
	/// </summary>
	public override void selected(bool b){
		if(this.selectBg == null)
			return;
		if (b) {
			this.selectBg.spriteName = "fuben_item_selected2";
			this.selectBg.transform.localPosition = new Vector3(65f,-42f);
		} else {
			this.selectBg.spriteName = "fuben_item_selected";
			this.selectBg.transform.localPosition = new Vector3(65f,-90f);
		}
		this.selectBg.MakePixelPerfect ();
	}
}
}
