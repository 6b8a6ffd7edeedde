/*
 * Shows one equipment item as an icon in a drag list and, when clicked, posts that item into chat
 * as a link. setData stores an EquipVO and hands it to the icon. onAllClick turns the item's uuid,
 * name and id into a JSON record, sends "ssendEquipInfo" with the uuid, then sends the bracketed
 * JSON either to the selected friend's private chat or, with no FriendWindow open, to the general
 * chat notification. createChildren must run before setData, because initData writes to the icon
 * it creates.
 */
using UnityEngine;
using System.Collections.Generic;
using msg;
using AssemblyCSharp;

public class ChatEquipCell : DragListCell
{
	private UIAtlasImage boadSprite;
	private UISprite Selected;
	private object data;
	public EquipVO Mitem;
	private string uuid ;

	private ToolImage icon;

	protected override void createChildren()
	{
		transform.localScale  =new Vector3(1, 1, 1);
		// Both the cell and its icon route clicks to onAllClick, so a click on either posts the
		// item.
		onClick = onAllClick;
		base.createChildren();



		icon = UICreate.createGameObject(gameObject, 10, 0, 0).AddComponent<PackImage> ();
		icon.setPackImageDepth (3);
		icon.cellType = PackConfig.cellClickType.PACK;
		icon.showItemCount = false;
		icon.setFrameSize (80, 80);
		icon.setSize (68, 68);
		icon.onClick = onAllClick;
	}

	public  void onAllClick(GameObject go)
	{
		string ch="";


		
		ch = string.Format ("[url={0},{1}]{2}[-][/u][/url]",1,Mitem.uuid,Mitem.name);

		Dictionary<string, string> datas = new Dictionary<string, string> ();
		datas.Add("lankmes",Mitem.uuid);
		datas.Add("lanktype","5");
		datas.Add("lanktext",Mitem.name);
		// The template is left unformatted in the payload.
		datas.Add("text","{0}[{1}]");
		datas.Add("itemid",Mitem.id);
		string content = MiniJSON.Json.Serialize (datas);
		ChatManager.GetInstance().isNeedBan = false;
		AppFacade.getInstance ().SendNotification ("ssendEquipInfo", Mitem.uuid);

		if(FriendWindow.instance != null)
		{
			// With FriendWindow open but no friend selected, no chat message is sent, though
			// "ssendEquipInfo" has already gone out.
			if(FriendsManager.GetInstance().NowFriendSubItem != null )
			{
				AppFacade.getInstance().SendNotification ("SprivateChat",
				                                          new PrivateChatContent(){objId = FriendsManager.GetInstance().NowFriendSubItem.mdata.objId,
					content = "["+content+"]"});
			}
		}
		else
		{
			AppFacade.getInstance().SendNotification ("sChatContent","[" + content + "]");

		}
	}

	protected override void setData( object v )
	{
		data = v;
		initData();
	}
	private void initData()
	{
		// Mitem becomes null when v is not an EquipVO.
		Mitem = data as EquipVO;

		icon.Value = Mitem;

	}

	public override void clean ()
	{
		if(boadSprite != null)
		{
			boadSprite = null;
		}
		
		base.clean();
	}

	public  void HiedSelected()
	{
		if (Selected != null)
			Selected.gameObject.SetActive(false);
	}
	
	public void ShowSelected()
	{
		if (Selected != null)
			Selected.gameObject.SetActive(true);
	}

	public void CancelSelected()
	{
		if (Selected != null)
			Selected.gameObject.SetActive(false);
		// Returns before touching Devourlist when no uuid is set.
		if(uuid == null)
			return;
		if (MountAndPetDataCenter.Devourlist.ContainsKey(uuid))
		{
			MountAndPetDataCenter.Devourlist.Remove(uuid);
		}
	}



}
