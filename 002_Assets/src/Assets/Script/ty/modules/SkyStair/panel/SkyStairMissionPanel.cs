/*
 * Sub-window that lists SkyStair missions. On start it sets its size, draws a backing board and a
 * title, registers its mediator and asks for mission data. The reply calls updateList, which
 * builds the drag list on first use and then refills it from SkyStairMgr. Destroying the panel
 * removes the mediator again.
 */
using UnityEngine;

public class SkyStairMissionPanel : SubWindow {

	private  AssemblyCSharp.DragList _list;
	
	protected override void OnStart()

	{

		setSize(760,450);
		abt =LanUtil.getValue(288026);
		initUI();
		z = -550;

	}

	private void initUI()

	{

		UISprite board2 = UICreate.createUISprite(gameObject, "board2", 380, -195, null, null);
		board2.depth = 1;
		board2.SetDimensions(730, 355);

		UILabel lab = UICreate.createLabelType(gameObject, LanUtil.getValue(288019), 107, 215, -410, 1, 1, 22);
		lab.overflowMethod = UILabel.Overflow.ResizeFreely;
		lab.pivot = UIWidget.Pivot.Left;

		// The mediator is registered before the request is sent, so the reply notification already
		// has a listener when it arrives.
		AssemblyCSharp.AppFacade.getInstance ().RegisterMediator (new SkyStairMissionMeaditor (this));
		AssemblyCSharp.AppFacade.getInstance ().SendNotification ("sSkyStairMissionInfo");

	}


	public void updateList()
	{

		setList();

	}
	private void setList()
	{
		// The list is built only on the first call; later calls only replace its data.
		if(_list == null)
		{
			_list = new AssemblyCSharp.DragList(gameObject,new Vector4(0,-114,730,342),AssemblyCSharp. DragList.Horizontal,"dragList");
			_list.setLocation (380, -81, 0);
			_list.setBarVisible(false);
			_list.dragable (false);
			_list.depth = getParentDepth() +1;
			_list.setCell<SkyStairMissionItem>(114,720, 1,1, 0f,0 );
		}
		_list.setListData(SkyStairMgr.getInstance().getMissionList());
	}
	
	public override void destroy ()
	{
		base.destroy ();
		AssemblyCSharp.AppFacade.getInstance ().RemoveMediator ("SkyStairMissionMeaditor");


	}





}
