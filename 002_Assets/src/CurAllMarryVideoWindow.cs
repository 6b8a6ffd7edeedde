/*
 * Lists the weddings in MarryManager.marryVideoInfoList, one row per wedding, and asks for the
 * chosen one with "SgetTheMarryVideoBYID". OnStart registers the mediator, so each later
 * "updateCurMarryVideo" runs initdata again; destroy removes the mediator.
 */
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;

/// <summary>
/// 正在举行的婚礼列表 (MarryManager.marryVideoInfoList): 新郎新娘、服务器、鲜花数; 点"观看"要这场婚礼 (SgetTheMarryVideoBYID)
/// </summary>
public class CurAllMarryVideoWindow : Window
{
	private const int ROW_HEIGHT = 60;
	private CurAllMarryVideoMediator mediator;
	private GameObject rows;

	protected override void OnStart()
	{
		setSize(700, 460);
		gameObject.name = "CurAllMarryVideoWindow";
		mediator = new CurAllMarryVideoMediator(this);
		AppFacade.getInstance().RegisterMediator(mediator);
		initdata();
	}

	/// <summary>按当前的婚礼列表重建各行</summary>
	public void initdata()
	{
		// The old rows are destroyed first, so a rebuild never stacks rows; a null list then
		// leaves the window empty.
		if (rows != null) Object.Destroy(rows);
		rows = UICreate.createGameObject(content, 30, -40, 0);
		msg.marryVideoInfoList data = MarryManager.GetInstance().marryVideoInfoList;
		if (data == null) return;
		for (int i = 0; i < data.list.Count; i++)
		{
			msg.marryVideoInfo info = data.list[i];
			// Rows step down by ROW_HEIGHT from the rows origin: row 2 sits at y -120.
			UICreate.createLabel(rows, info.groomName + " & " + info.brideName + "  [" + info.serverName + "]  " + info.flowerNum, 0, -i * ROW_HEIGHT, 460, 30, 20);
			Button watch = UICreate.createButton(rows, "", 540, -i * ROW_HEIGHT, 120, 50, 22);
			// The button's name carries the wedding's uuid, and onWatch reads it back from there.
			watch.name = info.uuid;
			watch.onClick = onWatch;
		}
	}

	private void onWatch(GameObject go)
	{
		msg.MyString uuid = new msg.MyString();
		uuid.val = go.name;
		AppFacade.getInstance().SendNotification("SgetTheMarryVideoBYID", uuid);
	}

	public override void destroy()
	{
		AppFacade.getInstance().RemoveMediator(mediator.MediatorName);
		base.destroy();
	}
}
