/*
 * Shows one chat expression and puts it into the chat input when clicked. createChildren draws the
 * first sprite of ChatManager's ExpressionAtlas, and setData attaches a ChatExpressionPicture
 * built from the value's string form. A click inserts that string into FriendWindow's input when
 * that window is open, otherwise into ChatManager's.
 */
using UnityEngine;
using AssemblyCSharp;

public class ChatexCell : DragListCell
{
	private UISprite boadSprite;
	private UISprite Selected;
	private object data;
	public ToolVO Mitem;
	private string uuid ;
	
	private ToolImage icon;

	private UISprite exPicObj;

	/// <summary>
	/// Captured when the cell is constructed, so createChildren relies on ChatManager's instance
	/// already existing.
	/// </summary>
	private ChatManager CM = ChatManager.GetInstance();

	protected override void createChildren()
	{
		transform.localScale  =new Vector3(1, 1, 1);
		onClick = onAllClick;
		base.createChildren();

		// Needs ExpressionAtlas to hold at least one sprite.
		exPicObj = UICreate.createUISprite(gameObject,CM.ExpressionAtlas.spriteList[0].name,0,0,null,CM.ExpressionAtlas);
	}
	
	public  void onAllClick(GameObject go)
	{
		ChatManager.GetInstance().isNeedBan = false;
		if(FriendWindow.instance != null)
		{
			FriendWindow.instance.AddExpressionToInput(data.ToString());
		}
		else
		{
			ChatManager.GetInstance().AddExpressionToInput(data.ToString());
		}
	}
	
	protected override void setData( object v )
	{
		data = v;
		initData();
	}
	private void initData()
	{
		ChatExpressionPicture _exp = exPicObj.gameObject.AddComponent<ChatExpressionPicture>();
		_exp.InitExPic(data.ToString());
		
	}
	
	public override void clean ()
	{
		if(boadSprite != null)
		{
			boadSprite = null;
		}
		
		base.clean();
	}
	
}
