/*
 * Builds a tooltip-style panel for one flaunted item and stacks its widgets from top to bottom.
 * initComponet creates the widgets; setDatas decodes the item message, fills the widgets and lays
 * them out by moving the running offset containMAXHeight downward, then sizes the owning
 * FlauntWindow to the total. If setDatas is called first, the data is held and replayed once
 * initComponet finishes. The item's model loads asynchronously, and loadMountsComplete places it
 * at the height setDatas recorded in tempHeight.
 */
using AssemblyCSharp;
using Proto;
using System;
using System.Collections.Generic;
using UnityEngine;

public class FlauntEgg : BasePanel
{
	/// <summary>
	/// Running vertical offset, negative going down; its absolute value is the panel height
	/// reported by getHeight.
	/// </summary>
	public int containMAXHeight = -140;
	public bool isCreate;
	private bool isWaiting;
	private UISprite bgSprite;
	private UISprite nameBg;
	private UILabel itemNameText;
	private UILabel itemLvlText;
	private UILabel itemDesText;
	private UILabel itemPriceText;
	private UILabel itemlistDes;
	private ToolImage itemImage;
	private ToolImage tempitemImage;
	private UISprite moneySprite;
	private UISprite separatorSprite2;
	private UISprite separatorSprite3;
	private FlauntVO thisvo = null;
	private int thisID;
	private GameObject go;
	private int tempHeight = 0;
	private GameObject petModel;
	private string modelName = "";
	private List<object> giftList;
	private FlauntWindow flawin;

	private void Start()
	{
		initComponet();
	}

	public void initComponet()
	{
		this.nameBg = UICreate.createUISprite(base.gameObject, "titleBg4", 175, -25f);
		this.nameBg.SetDimensions(300, 30);
		this.nameBg.name = "nameBg";
		this.nameBg.depth = 0;
		this.bgSprite = UICreate.createUISprite(base.gameObject, "defaultBaseboard2", 0f, 0f);

		this.bgSprite.pivot = UIWidget.Pivot.TopLeft;
		this.bgSprite.transform.localPosition = new UnityEngine.Vector3(15f, -42);
		this.bgSprite.name = "bg";
		this.bgSprite.depth = 0;
		this.itemNameText = UICreate.createLabel(base.gameObject, "", 0, 0, 100, 30);
		this.itemNameText.alignment = NGUIText.Alignment.Center;
		this.itemNameText.pivot = UIWidget.Pivot.Center;
		this.itemNameText.transform.localPosition = new UnityEngine.Vector3(175f, -25f, 0f);
		this.itemNameText.name = "itemNameText";
		this.itemNameText.depth = 1;
		this.itemLvlText = UICreate.createLabel(base.gameObject, "", 0, 0, 100, 30, 20);
		this.itemLvlText.name = "itemLvlText";
		this.itemLvlText.transform.localPosition = new UnityEngine.Vector3(115f, -92f, 0);
		this.itemDesText = UICreate.createBlackLabel(base.gameObject, "", 0, 0, 100, 30, 20);
		this.itemDesText.overflowMethod = UILabel.Overflow.ResizeHeight;
		this.itemDesText.pivot = UIWidget.Pivot.TopLeft;
		this.itemDesText.name = "itemDesText";
		this.itemDesText.SetDimensions(300, 20);
		this.itemDesText.spacingY = 4;
		this.itemlistDes = UICreate.createNormalLabel(base.gameObject, LanUtil.getValue(105500), 0, 0, 100, 30, 20);
		this.itemlistDes.name = "itemlistDes";
		this.itemlistDes.overflowMethod = UILabel.Overflow.ResizeHeight;
		this.itemlistDes.pivot = UIWidget.Pivot.TopLeft;
		this.itemlistDes.transform.localPosition = new UnityEngine.Vector3(22, -111.8f, 0f);
		this.itemlistDes.SetDimensions(300, 20);
		this.itemlistDes.spacingY = 7;
		this.go = UICreate.createGameObject(base.gameObject, 0f, 0f, 0f);
		this.itemImage = this.go.AddComponent<ToolImage>();
		this.itemImage.setSize(PackUtil.packBgWidth, PackUtil.packBgWidth);
		this.itemImage.setLocation(65f, -90f, 0f);
		this.go.name = "itemImage";
		this.itemImage.setPackImageDepth(2);
		this.itemImage.showItemCount = false;
		this.itemImage.enable = false;
		this.itemPriceText = UICreate.createLabel(base.gameObject, LanUtil.getValue("105501") + "  ", 0, 0, 100, 30);
		this.itemPriceText.pivot = UIWidget.Pivot.TopRight;
		this.itemPriceText.transform.localPosition = new UnityEngine.Vector3(0f, 0f, 0f);
		this.itemPriceText.name = "itemPriceText";
		this.itemImage.showItemCount = false;
		this.moneySprite = UICreate.createMoneyIcon(base.gameObject, 1, 0f, 0f, -0.01f);
		this.separatorSprite2 = UICreate.createUISprite(base.gameObject, "cutoffRule2", 0f, 0f);
		this.separatorSprite2.name = "separatorSprite2";
		this.separatorSprite2.SetDimensions(300, 3);
		this.separatorSprite3 = UICreate.createUISprite(base.gameObject, "cutoffRule2", 0f, 0f);
		this.separatorSprite3.name = "separatorSprite3";
		this.separatorSprite3.SetDimensions(300, 3);
		// Marking creation done before the replay lets setDatas take its layout branch instead of
		// deferring again.
		this.isCreate = true;
		if (this.isWaiting)
		{
			this.isWaiting = false;
			this.setDatas(this.thisvo, flawin);
		}
	}

	public void setDatas(object data, FlauntWindow fw)
	{
		// Anything that is not a FlauntVO, including null, is ignored and leaves the panel
		// unchanged.
		FlauntVO flauntVO = data as FlauntVO;
		if (flauntVO == null)
		{
			return;
		}
		this.thisvo = flauntVO;
		this.flawin = fw;
		if (!this.isCreate)
		{
			// The widgets do not exist yet, so the data and window stay stored and initComponet
			// calls back here.
			this.isWaiting = true;
		}
		else
		{
            // The item id and bind state come from the serialized Proto10002 in the message, not
            // from other VO fields.
            Proto10002 toolP = MsgUtil.unSerialize(flauntVO.msg, typeof(Proto10002)) as Proto10002;
			this.thisID = toolP.item_id;
			ToolVO toolVO = new ToolVO();
			toolVO = MoreUtil.PackVo(this.thisID.ToString());
            toolVO.bind = toolP.bind_status; //是否绑定
			this.itemNameText.text = ToolUtil.getItemNameWithColor(toolVO);
			Dictionary<string, object> itemConfig = PackConfig.getItemByID(toolVO.id.ToString());
			string aptitudeText = "";
			object aptitude;
			if (itemConfig.TryGetValue("petAptitude", out aptitude))
			{
				aptitudeText = aptitude.ToString();
			}
			this.itemDesText.text = toolVO.des + "\n" + LanUtil.getValue("105467") + aptitudeText;
			// A positive price shows the amount with the icon for its sell money type; otherwise a
			// different text replaces it and the icon is hidden.
			if (toolVO.price > 0)
			{
				this.itemPriceText.text = LanUtil.getValue("105501") + "   " + toolVO.price;
				this.moneySprite.spriteName = "money_" + toolVO.sellMoneyType;
			}
			else
			{
				this.itemPriceText.text = LanUtil.getValue("105502");
				this.moneySprite.gameObject.SetActive(false);
			}
			this.itemImage.Value = toolVO;
			// Worked layout from the initial -140: separator at -135, description at -140, offset
			// -320 saved as tempHeight for the model, item list text at -420; with a 40-unit
			// printed height the offset reaches -465, the price row sits at -475, and the final
			// offset -510 gives the window 510 and the background 460.
			this.containMAXHeight += 5;
			this.separatorSprite2.transform.localPosition = new UnityEngine.Vector3(175f, containMAXHeight, 0f);
			this.containMAXHeight -= 5;
			this.itemDesText.transform.localPosition = new UnityEngine.Vector3(30f, containMAXHeight, 0f);
			this.containMAXHeight -= 180;
			this.modelName = JsonUtil.getString(PackConfig.getItemByID(toolVO.id.ToString()), "model");
			this.tempHeight = this.containMAXHeight;
			// Loading is asynchronous; modelName and tempHeight are set before this call because
			// loadMountsComplete reads them.
			LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath(this.modelName, "mounts"), new LoadRequest.DownCompleteDelegate(this.loadMountsComplete), null, null, null, 2);
			this.containMAXHeight -= 100;
			this.itemlistDes.text = LanUtil.getValue("105503") + HtmlUtil.Color(toolVO.gainDes, HtmlUtil.black);
			this.itemlistDes.transform.localPosition = new UnityEngine.Vector3(22f, containMAXHeight, 0f);
			this.itemlistDes.gameObject.AddComponent<HreflLabel>();
			// printedSize reflects the text assigned just above, so the text has to be set before
			// this subtraction.
			this.containMAXHeight -= (int)this.itemlistDes.printedSize.y + 5;
			this.separatorSprite3.transform.localPosition = new UnityEngine.Vector3(175f, containMAXHeight + 0.5f, 0f);
			this.containMAXHeight -= 10;
			this.itemPriceText.transform.localPosition = new UnityEngine.Vector3(320f, this.containMAXHeight + 2, 0f);
			this.moneySprite.transform.localPosition = new UnityEngine.Vector3(175f, this.containMAXHeight - 5, 0f);
			this.containMAXHeight -= 35;
			fw.setBGsize(DataUtils.absInt(this.containMAXHeight));
			this.bgSprite.SetDimensions(fw.width - 30, DataUtils.absInt(this.containMAXHeight) - 50);
			// The window reference is needed only for a deferred call and is dropped once layout
			// is done.
			this.flawin = null;
		}
	}
	
	private void loadMountsComplete(LoadParam param)
	{
		// A previously loaded model is destroyed so that repeated loads leave a single instance.
		if (this.petModel != null)
		{
			UnityEngine.Object.Destroy(this.petModel);
			this.petModel = null;
		}
		this.petModel = (UnityEngine.Object.Instantiate(param.assetbundle.Load(this.modelName), base.transform.localPosition, Quaternion.identity) as GameObject);
        this.petModel.transform.parent = base.gameObject.transform;
        this.petModel.transform.localScale = Vector3.one;
		// Places the model 75 units below tempHeight, e.g. at -395 when tempHeight is -320, at z
		// -150 and turned 120 degrees about Y.
		this.petModel.transform.localPosition = new Vector3(175f, this.tempHeight - 75, -150f);
		this.petModel.transform.eulerAngles = new Vector3(0f, 120f, 0f);
	}

	public override int getHeight()
	{
		// Reports the laid-out height as a positive number, e.g. 510 for an offset of -510.
		return DataUtils.absInt(this.containMAXHeight);
	}

	public void dispose()
	{
		// Resets the offset to -110, then destroys the panel GameObject, which also removes the
		// model parented under it.
		this.containMAXHeight = -110;
		this.petModel = null;
		this.giftList = null;
		UnityEngine.Object.Destroy(base.gameObject);
	}
}
