/*
 * Draws one entry of the credits shop and converts a click into a score-exchange request.
 * Singleton holders keep the draw warehouse items with 100 slot objects, and player and server
 * draw messages, for other windows to share. A cell spends the shared score total in
 * EquipTreasureWindow before it sends its exchange request.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using msg;
using PureMVC.Patterns;
using AssemblyCSharp;

public class CreditsShopCell: MonoBehaviour {

	void Start () {
	
	}

	ToolImage itemImg;
	UILabel moneyExchange;
	UISprite moneyImg;
	EquipVO equipVo;
	ToolVO tvo;
	EquipScore data_vo;

	/// <summary>
	/// The widgets are created at once, but the item data is filled in by a coroutine on a later
	/// frame.
	/// </summary>
	public void SetData(EquipScore vo)
	{
		GameObject itemObj = UICreate.createGameObject (gameObject, -115, 0, 0);	
		itemImg = itemObj.AddComponent<ToolImage>();
		itemImg.showItemCount = false;
		itemImg.cellType = PackConfig.cellClickType.DEFAULT;

		moneyExchange = UICreate.createLabelType (gameObject, "2000", 132,-45,-20);
		moneyExchange.pivot = UIWidget.Pivot.Left;
		moneyExchange.transform.localPosition = new Vector3 (-65, -20, 0);
		moneyImg = UICreate.createUISprite (moneyExchange.gameObject, "money_4", moneyExchange.width + 15, 0);

		Button changeButton = UICreate.createButton (gameObject, LanUtil.getValue (231003), 105, -18, 154, 56, 28);
		changeButton.setDepth (2);
		changeButton.styleName = "ButtonCheng";
		changeButton.setSize (115, 48);
		changeButton.onClick = ChangeItemCLick;
		StartCoroutine(InitUI (vo));
	}

	IEnumerator InitUI(EquipScore vo)
	{
		// Waits 0.01 seconds, plus one more wait if the label is still missing. It does not loop
		// until the label exists.
		yield return new WaitForSeconds(0.01f);
		if (moneyExchange == null) {
			yield return new WaitForSeconds(0.01f);		
		}
		data_vo = vo;
		moneyExchange.text = vo.score.ToString();
		moneyImg.transform.localPosition = new Vector3 (moneyExchange.width + 15, 0, 0);
		// The bag lookup supplies the display template, which is then overwritten with the shop
		// entry's count and uuid.
		tvo = PackListUtil.getInstance().getVoInBag(vo.item.itemId.ToString(), false);

		UILabel nameLable = UICreate.createLabelType (gameObject, "", 25, -60, 20);
		nameLable.pivot = UIWidget.Pivot.TopRight;
		nameLable.transform.localPosition = new Vector3 (-65, 20, 0);

		// Equipment also gets its detailed attributes from the entry's item message.
		if (tvo is EquipVO) {
			equipVo = tvo as EquipVO;
			equipVo.SetEquipInfo(vo.item.iMsg);
			equipVo.counts = vo.item.count;
			equipVo.uuid = vo.item.uuid;
			itemImg.Value = equipVo;
		} else {
			tvo.counts = vo.item.count;
			tvo.uuid = vo.item.uuid;
			itemImg.Value = tvo;
		}
		nameLable.text = tvo.name;
	}

	void ChangeItemCLick(GameObject go)
	{
		// A cost equal to the remaining score is allowed. For example, a score of 500 against a
		// total of 500 leaves 0.
		if (data_vo.score > EquipTreasureWindow.cjScoreTotle) {
			FloatTextControl.addCenterMulti(LanUtil.getValue(231004));
		} else {
			// The score is deducted locally before the server replies.
			EquipTreasureWindow.cjScoreTotle-=data_vo.score;
			AppFacade.getInstance ().SendNotification ("scoreExchange",tvo.id);
		}
	}
}


public class EquipCJWareHouse
{
	static EquipCJWareHouse instance;
	public List<ToolVO> cjItemList;
	/// <summary>
	/// A fixed 100 cells. Items at index 100 or higher are never shown.
	/// </summary>
	public GameObject[] WareHouseSize = new GameObject[100];

	private EquipCJWareHouse()
	{
	}

	public static EquipCJWareHouse getInstance()
	{
		if (instance == null)
		{
			instance = new EquipCJWareHouse ();
		}
		
		return instance;
	}
}

public class PlayerCJMsg
{
	static PlayerCJMsg instance;
	public List<CJInfo> cjMsg_my;
	public List<CJInfo> cjMsg_server;

	public static PlayerCJMsg getInstance()
	{
		if (instance == null)
		{
			instance = new PlayerCJMsg ();
		}
		
		return instance;
	}

	private PlayerCJMsg()
	{
		
	}
}

public class CJInfo
{
	public string playerName;
	public string equipName;
	public int color;
}
