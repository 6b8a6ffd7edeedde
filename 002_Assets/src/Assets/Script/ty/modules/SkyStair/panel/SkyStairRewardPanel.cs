/*
 * Reward tab of the SkyStair window. initUI draws a background image and two labels, for honor
 * score and season end time, and then runs the base setup. askInfo adds a honor-info request to
 * the base request. updateInfo fills the reward list from config and rewrites both labels from
 * SkyStairMgr.
 */
using UnityEngine;

public class SkyStairRewardPanel : SkyStairBasePanel
{
	private  AssemblyCSharp.DragList _list;

	private UILabel _lblHonor;
	private UILabel _lblSeasonTime;

	internal override void  initUI()
	{

		Image bg = UICreate.createImage(gameObject,UrlManager.GetImagesPath("fuben/kftt_bg1.png"), 192 ,-315);
		bg.setSize(450,537);
		bg.setDepth(0);
		bg.setEnable(false);
		// When the image loads, the callback trims 1% from each edge of the texture's UV rect, so
		// it samples from 0.01 to 0.99.
		bg.onLoadComplete = onBgLoadFinish;

		// The score starts at 0 until updateInfo supplies honorScore.
		_lblHonor = UICreate.createLabelType(this.gameObject, string.Format(LanUtil.getValue(288017),0), 107, 0, 0, 1, 1, 24);
		_lblHonor.depth = 2;
		_lblHonor.pivot = UIWidget.Pivot.Left;
		_lblHonor.transform.localPosition = new Vector3(790,-556);

		_lblSeasonTime = UICreate.createLabelType(this.gameObject,string.Format(LanUtil.getValue(288015),LanUtil.getValue(310741)), 107, 0, 0, 1, 1, 24);
		_lblSeasonTime.depth = 2;
		_lblSeasonTime.pivot = UIWidget.Pivot.Right;
		_lblSeasonTime.transform.localPosition = new Vector3(517,-556);


		// The base setup runs only after this panel's own widgets exist.
		base.initUI();
	}

	internal override void askInfo() {
		base.askInfo ();
		AssemblyCSharp.AppFacade.getInstance ().SendNotification ("sSkyStairGetHonorInfo");
	}
	private void onBgLoadFinish( GameObject go )
	{
		Image backGround = go.GetComponent<Image>();
		backGround.MainUITexture.uvRect = new Rect(0.01f,0.01f,0.98f,0.98f);
	}
	internal override void updateInfo() {
		setList (true);
		_lblHonor.text = string.Format(LanUtil.getValue(288017), SkyStairMgr.getInstance().honorScore);
		_lblSeasonTime.text = string.Format(LanUtil.getValue(288015), SkyStairMgr.getInstance().endTime);

	}
	#region 列表

	/// <summary>
	/// The list is built once and reused; each call only replaces its data with the reward list
	/// from config.
	/// </summary>
	private void setList( bool isSetPos = true)
	{
		if (_list == null) {
				
			_list = new AssemblyCSharp. DragList (gameObject, new Vector4 (-2f, -136f, 766f, 420f), AssemblyCSharp.DragList.Horizontal, "dragList");
			_list.setLocation(588, -172, 0);
			_list.setBarVisible(false);
			_list.dragable(true);
			_list.depth = depth + 1;
			_list.setCell<SkyStairRewardItem>( 156,760, 1,1, 0f,0);
		}
		_list.setListData(SkyStairConfig.getRewardList());
	}

	#endregion

}
