/*
 * Builds one ranking drag-list row and fills it as the current player's own rank entry.
 * createChildren creates the board, selection highlight, rank, name, value and formation labels
 * and a hidden button. mySelfSetData then fills the row from a ProtoRankRecord, choosing the value
 * text and label positions by rank type. Because the record can arrive before createChildren has
 * run, mySelfSetData stores it and sets isWaiting, and createChildren replays the call at its end.
 */
using UnityEngine;
using System.Collections.Generic;
using Object = UnityEngine.Object;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using AssemblyCSharp;
using Proto;

public class RankingListCell : DragListCell
{
	/// <summary>
	/// Rank type whose own row also shows the record's additional_id in the factionForce label.
	/// </summary>
	private const int factionType = 6;
		
	// 排行类型为 战翼（9）
	private const int wingType = 9;
	
	
	private UILabel hangLabel;
	private UILabel nameLabel;
	private UILabel fightingLabel;
	
	private Button lookInfoBtn;	
	private bool isWaiting = false;
	private RankInfoVO infovo;
	private UIAtlasSimpleBg boadSprite;
	private UISprite selectSprite;

	private Dictionary<string ,object > mountObjData;//坐骑名字显示
	private Dictionary<string, object > fubenConfig;	//副本名称显示
	private UILabel  factionForce;  // 显示战阵位置

	public RankingListCell()
	{
		
	}
	
	public override void clean ()
	{
		if (boadSprite != null) {
			boadSprite.Clean ();
			boadSprite = null;
		}
		base.clean ();
	}

	
	protected override void createChildren ()
	{
		// Mount names and dungeon stage names are read here for the type 4 and type 5 value texts.
		mountObjData = MountEvolutionConfig.getConfig();
		fubenConfig = ConfigManager.getInstance().getMiniJson("zhanyao_fuben") as Dictionary<string, object>;
//		添加缩放
		transform.localScale = Vector3.one;
		base.createChildren ();

		boadSprite = UICreate.createUIAtlasSimpleBg (gameObject, UrlManager.ModuleAtlasPath ("ranking", "rankListBoard"), 178, -25, 175, -20, 0);
		boadSprite.GetComponent<UISprite>().SetDimensions (430, 3);		//宽，高
		boadSprite.name = "itemBg";

		selectSprite = UICreate.createUISprite (gameObject, "titleBg4", 175, 0);
		selectSprite.GetComponent<UISprite>().SetDimensions (438, 42, 1);	//添加缩放
		selectSprite.name = "selectBg";
		selectSprite.active = false;
		
		//name en:name
		hangLabel = UICreate.createLabel (gameObject, "", 0, 0, 100, 30, 20);
		hangLabel.transform.localPosition = new Vector3 (-10, -2, 0);
		hangLabel.name = "hangLabel";
		hangLabel.depth = 2;
		
		nameLabel = UICreate.createLabel (gameObject, "", 0, 0, 100, 30, 20);
		nameLabel.pivot = UIWidget.Pivot.Center;
		nameLabel.name = "nameLabel";
		nameLabel.depth = 2;
		nameLabel.transform.localPosition = new Vector3 (90, -2, 0);
		
		//战力
		fightingLabel = UICreate.createLabel (gameObject, "", 0, 0, 100, 30, 20);
		fightingLabel.pivot = UIWidget.Pivot.Center;
		fightingLabel.depth = 2;
		fightingLabel.name = "fightingLabel";

		// 战位等级显示
		factionForce = UICreate.createLabel (gameObject, "", 0, 0, 100, 30, 20);
		factionForce.pivot = UIWidget.Pivot.Center;
		factionForce.depth = 2;
		factionForce.name = "factionForce";
		factionForce.transform.localPosition = new Vector3 (325f, -2f, 0);
		factionForce.gameObject.SetActive (false);

		lookInfoBtn = UICreate.createButton (gameObject, "button", 0, 0, 154, 56, 28);
		lookInfoBtn.setText (LanUtil.getValue ("100383"));
		lookInfoBtn.setLocation (330, 0, -10);
		lookInfoBtn.setSize (85, 41);
		lookInfoBtn.setDepth (1);
		// Created hidden; mySelfSetData treats a non-null lookInfoBtn as the sign that
		// createChildren has already run.
		lookInfoBtn.gameObject.SetActive (false);

		if (isWaiting) {
			isWaiting = false;
			mySelfSetData (mySelfData, thisRanktype);
		}
	}

	
	/// <summary>
	/// Only stores the value; the labels in this class are filled by mySelfSetData.
	/// </summary>
	protected override void setData (object v)
	{
		data = v;
	}

	private object data;
	
	// params type bool ：true：选中。false不选中
	public void resetSelecte (bool light)
	{
		if (light) {
			selectSprite.active = true;
		} else {
			selectSprite.active = false;
		}
	}
	
	private ProtoRankRecord mySelfData;
	private int thisRanktype ;
	/// <summary>
	/// A null record is stored and then ignored. Rank 0 shows text 100384; any other rank is
	/// formatted into text 100385.
	/// </summary>
	public void mySelfSetData (ProtoRankRecord vo, int ranktype)
	{
		mySelfData = vo;
		thisRanktype = ranktype;
		
		if (lookInfoBtn == null) {
			//这时android上设置数据可能不成功
			isWaiting = true;
			return;
		}
		if (vo == null)
			return;
		if (vo.cur_rank == 0)
			hangLabel.text = LanUtil.getValue ("100384");
		else
			hangLabel.text = string.Format (LanUtil.getValue ("100385"), vo.cur_rank);
		
		hangLabel.transform.localPosition = new Vector3 (-20f, -13f, 0f);
		nameLabel.gameObject.SetActive (false);
		// Default value text is rank_value in green markup; types 2, 4 and 5 replace it, while the
		// other types only move the label.
		fightingLabel.text = "[00FF00]" + vo.rank_value + "[-]";
		factionForce.gameObject.SetActive (false);
		if (ranktype == 2) {
			// Type 2 splits values above 1000 into two parts: 1234 formats text 100362 with 1 and
			// 234, while 1000 or less is shown whole with suffix 100363.
			if (mySelfData.rank_value > 1000)
				fightingLabel.text = string.Format (LanUtil.getValue (100362), mySelfData.rank_value / 1000, mySelfData.rank_value % 1000);
			else
				fightingLabel.text = mySelfData.rank_value + LanUtil.getValue (100363);
		} else if (ranktype == 4) {
			if (mountObjData == null) {
				mountObjData = MountEvolutionConfig.getConfig ();
			}
			// Type 4 treats rank_value as a mount config key and shows the name stored under
			// "<rank_value>.name".
			fightingLabel.text = "[00FF00]" + JsonUtil.getString (mountObjData, vo.rank_value .ToString()+ ".name");

		} else if (ranktype == 5) {

			// Type 5 packs dungeon and stage into rank_value: 3005 selects dungeon entry 3 and the
			// guanka of list index 4, since stages count from 1.
			List<object> listTemp = JsonUtil.getMiniObject (fubenConfig, (vo.rank_value / 1000).ToString ()) as List<object>;
			fightingLabel.text = "[00FF00]" + JsonUtil.getString (listTemp, (vo.rank_value % 1000 - 1).ToString () + ".guanka")+"[-]";	
			fightingLabel.transform.localPosition = new Vector3 (223f, -13f, 0);
		} else if (ranktype == wingType) {
			fightingLabel.transform.localPosition = new Vector3 (225f, -13f, 0);
		} else if (ranktype == factionType) {
			factionForce.gameObject.SetActive (true);
			factionForce.text = "[00FF00]" + vo.additional_id .ToString() + "[-]";
			factionForce.transform.localPosition = new Vector3 (320f, -13f, 0);
			fightingLabel.transform.localPosition = new Vector3 (195f, -13f, 0);
		} else {	//翅膀或法宝
			fightingLabel.transform.localPosition = new Vector3 (230f, -13f, 0);
		}
		// The own-player row hides the separator board and the selection highlight.
		boadSprite.gameObject.SetActive (false);
		selectSprite.active = false;
		mySelfData = null;//每次翻页都得重新设置自己，
	}
}
