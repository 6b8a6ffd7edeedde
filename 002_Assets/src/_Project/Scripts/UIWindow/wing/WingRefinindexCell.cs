/*
 * One row in the wing refine index list: setData parses the row's index, the name label shows that
 * index's distance from 4, and the state label is filled from the wing config's level entry at
 * that index for the current wing. The WingRefinData singleton holds the one selected row; a click
 * clears the old highlight, highlights this row and sends Choicewingindex with the second element
 * of its level entry.
 */
using UnityEngine;
using System.Collections.Generic;
public class WingRefinindexCell : DragListCell {
	private UILabel indexLabel;
	private UILabel nameLabel;
	private UILabel stateLabel;
	private UIAtlasImage boadSprite;
	private UIAtlasImage Selected;
	private UIAtlasImage icon;
	private UIAtlasImage Isshowicon;
	private int data;
	private List<object> mlevellist;

	protected override void createChildren ()
	{
		transform.localScale = Vector3.one;
		onClick = onAllClick;

		base.createChildren();
		
		boadSprite = UICreate.createUIAtlasImage (gameObject, UrlManager.ModuleAtlasPath ("magicWeapon", "fq-btn1"), 0, 0, 180, 70);
		boadSprite.name = "itemBg";
		boadSprite.onClick = onAllClick;
		boadSprite.transform.localEulerAngles = new Vector3 (0, 180, 0);
		
		Selected = UICreate.createUIAtlasImage (gameObject, UrlManager.ModuleAtlasPath ("magicWeapon", "fq-btn"), 0, 0, 180, 70);
		Selected.gameObject.SetActive (false);
		Selected.transform.localEulerAngles = new Vector3 (0, 180, 0);
		Selected.onClick = onAllClick;
		
		
		nameLabel = UICreate.createLabelType (gameObject, "", 101022, 10, 15, 1, 1, 20);
		nameLabel.name = "nameLabel";
		nameLabel.depth = 2;
		
		stateLabel = UICreate.createLabelType (gameObject, "", 101020, 10, -15, 1, 1, 20);
		stateLabel.name = "stateLabel";
		stateLabel.depth = 2;
	}

	public void onAllClick (GameObject go)
	{		
		if (WingRefinData.getInstance ()._WingRefinindexCell != null) {
			WingRefinData.getInstance ()._WingRefinindexCell.Setselet (false);
		}
		if (WingRefinData.getInstance ()._WingRefinindexCell != this) {
			WingRefinData.getInstance ()._WingRefinindexCell = this;
		}
		WingRefinData.getInstance ()._WingRefinindexCell.Setselet (true);
		AppFacade.getInstance ().SendNotification ("Choicewingindex", mlevellist [1].ToString ());
			}

	protected override void setData (object v)
	{
		data = int.Parse (v.ToString ());
		initData ();
	}
	
	private void initData ()
	{
		// The shown number is |data - 4|: index 1 shows 3 and index 6 shows 2.
		nameLabel.text = Mathf.Abs (data - 4) + LanUtil.getValue (282008);
		// The level entry is loaded only while the refine window exists; otherwise mlevellist and
		// the state text keep their earlier values.
		if (WingRefinWindow._instance != null) {
			string nowindex = WingRefinWindow._instance.GetNowindex ();
			List<object> listleve = JsonUtil.getMiniObject (ConfigManager.getInstance ().getMiniJson ("wing"), 
				                       "surface." + WingRefinData.getInstance ().Nowwingdata._srcCid + ".level")as List<object>;
			if(listleve!=null)
			{
				// Element 0 of the entry fills the state text; element 1 is what a click sends.
				mlevellist=listleve[data]as List<object>;
				if(mlevellist!=null)
				{
					stateLabel.text = string.Format (LanUtil.getValue (282011), mlevellist[0]);
				}
			}
		}
	
	}

	public void  Setselet(bool selet)
	{
		Selected.gameObject.SetActive (selet);
	}
	
	public override void clean(){
		if (boadSprite != null) {
			boadSprite = null;
		}
		base.clean();
	}
}
