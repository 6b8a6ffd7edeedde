/*
 * A single DragList row showing one faction member: title plus name, level, position, a numeric
 * value and time since going offline, over a divider line. setData stores the item and initData
 * reads it as a FactionMember to fill the labels. Clicking another player's row records this cell
 * in FactionManager.NowFactionMemberCell and opens a faction popup menu for that member. Clicking
 * the player's own row does nothing.
 */
using UnityEngine;
using AssemblyCSharp;
using msg;

public class FactionMemberCell: DragListCell {
	private UILabel levelLabel;
	private UILabel nameLabel;
	private UILabel positionLabel;
	private UILabel zhougongLabel;
	private UILabel offlineTmLabel;
	private UISprite boadSprite;
	private UISprite line;

	
	private object data;

	public FactionMember _FactionMember;


	public UISprite Selected;

	
	
	override protected void createChildren(){
		transform.localScale = Vector3.one;
		//中间表格
		onClick = onAllClick;
		base.createChildren ();
		//第一个值

		
			nameLabel=UICreate.createLabelType(gameObject,"",107020,-248,0,1,1,20);
		nameLabel.pivot=UIWidget.Pivot.Left;
		nameLabel.effectStyle=UILabel.Effect.None;
		nameLabel.name = "nameLabel";
		nameLabel.depth = 2;
		levelLabel=UICreate.createLabelType(gameObject,"",107020,-68,0,1,1,20);
		levelLabel.pivot=UIWidget.Pivot.Center;
		levelLabel.effectStyle=UILabel.Effect.None;
		levelLabel.name = "levelLabel";
		levelLabel.depth = 2;
		//第二个值
		positionLabel=UICreate.createLabelType(gameObject,"",107020,11,0,1,1,20);
		positionLabel.pivot=UIWidget.Pivot.Center;
		positionLabel.effectStyle=UILabel.Effect.None;
		positionLabel.name = "positionLabel";
		positionLabel.depth = 2;
		//第三个值
		zhougongLabel=UICreate.createLabelType(gameObject,"",107020,110,0,1,1,20);
		zhougongLabel.pivot=UIWidget.Pivot.Center;
		zhougongLabel.effectStyle=UILabel.Effect.None;
		zhougongLabel.name = "zhougongLabel";
		zhougongLabel.depth = 2;
		//第四个值
		offlineTmLabel=UICreate.createLabelType(gameObject,"",107020,224,0,1,1,20);
		offlineTmLabel.pivot=UIWidget.Pivot.Center;
		offlineTmLabel.effectStyle=UILabel.Effect.None;
		offlineTmLabel.name = "offlineTmLabel";
		offlineTmLabel.depth = 2;
		line = UICreate.createUISprite(gameObject,"Line",0,-32,null,null);
		line.SetDimensions(605,7);
	}
	
	
	public void onAllClick(GameObject go){
		// The member's objId is cast to long and compared with the player's roleId, so the
		// player's own row never opens the menu.
		if(PlayerData.getInstance().data.roleId == (long)_FactionMember.objId)
			return;
		FactionManager.GetInstance().NowFactionMemberCell = this;
		showmen();
	}
	protected override void setData(object v){
		data = v;
		initData();
	}
	
	private void initData(){


		// initData relies on setData having received a FactionMember.
		_FactionMember = data as FactionMember;

		// Members with a title (title not 0) have it prefixed to the name, and their label is
		// placed 10 units further left, at -285 instead of -275.
		if(_FactionMember.title==0)
		{
			nameLabel.transform.localPosition = new Vector3(-275, 0, 0);
		}
		else
		{
			nameLabel.transform.localPosition = new Vector3(-285, 0, 0);
		}
		levelLabel.text = ChangeoccManager.GetInstance().GetLevellabbylvocc(_FactionMember.level, _FactionMember.occ);
		nameLabel.text = PlayerTitleManager.GetInstance().GetTitleName(_FactionMember.title) + _FactionMember.name.ToString();
		positionLabel.text = FactionManager.GetInstance().GetpositionName(_FactionMember.position);
		zhougongLabel.text = _FactionMember.zhougong.ToString();
		// An offlineTm of 0 shows fixed text 108182. Otherwise the now tick divided by 1000, minus
		// offlineTm, goes to transTimeLeft: for example a tick of 5,000,000 gives 5000, and with
		// offlineTm 4400 the value passed is 600.
		if (_FactionMember.offlineTm == 0) {
			offlineTmLabel.text = LanUtil.getValue(108182);
		}
		else {
			offlineTmLabel.text = TimeTransform.getInstance().transTimeLeft((int)(TimeUtil.getNowTick() / 1000) - _FactionMember.offlineTm);
		}
		// The row's GameObject is named after the member's objId.
		base.name =_FactionMember.objId.ToString();
	}
	public override void clean(){
		if (boadSprite != null) {
			boadSprite = null;
		}
		base.clean();

	}
	/// <summary>
	/// Passes the member's id, name and level to the popup menu in its T_FACTION_ALL mode.
	/// </summary>
	private void showmen(){
		MenuListVO listvo=new MenuListVO();
		listvo.roleID = (long)_FactionMember.objId;
		listvo.roleName  = _FactionMember.name;
		listvo.roleLevel = _FactionMember.level;
		MenuPopUpList.getInstance().showWindow(MenuPopUpList.T_FACTION_ALL,listvo);

	}
}
