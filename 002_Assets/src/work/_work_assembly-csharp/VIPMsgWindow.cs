/*
 * Lazily created singleton popup that shows a titled message in a frame of a given size.
 * ShowWindow stores the text, size and title, which OnStart and OnLaterStart then use to lay out
 * the body and set the heading.
 */
using UnityEngine;

public class VIPMsgWindow : SubWindow {
	
	private static VIPMsgWindow instance;
	private string Msg;
	private int weith;
	private int height;
	private string title;
	
	public static VIPMsgWindow getInstance()
	{
		if(instance == null)
		{
			GameObject go = new GameObject();
			instance = go.AddComponent<VIPMsgWindow>();
			go.name = "VIPMsgWindow";
		}
		return instance;
	}
	
	protected override void OnStart ()
	{
		setSize(weith,height);
		
		styleName=styleType;

		UISprite reaInfo =  UICreate.createUISprite(content,"board2_cheng",300,-70,null,null);
		reaInfo.pivot =  UIWidget.Pivot.TopLeft;
		reaInfo.transform.localPosition = new Vector2(15,55);
		// The board is 30 units shorter than the window height, and the label grows downward at a
		// fixed width of 540.
		reaInfo.SetDimensions(570,height-30);

		UILabel label = UICreate.createLabel(reaInfo.gameObject,Msg,0,0,100,30,24);
		label.pivot =  UIWidget.Pivot.TopLeft;
		label.alignment = NGUIText.Alignment.Left;
		label.overflowMethod = UILabel.Overflow.ResizeHeight;
		label.transform.localPosition = new Vector2(15,-15);
		label.effectStyle = UILabel.Effect.None;
		label.width = 540;
	}
	
	
	
	private void OKClick(GameObject go)
	{
		destroy();
	}
	
	
	protected override void OnLaterStart ()
	{
		base.OnLaterStart ();
		frameGo.GetComponentInParent<UIPanel>().depth = getParentDepth()+10;
		titlenameUILabel.text = title;
	}
	
	public void  ShowWindow(string des ,int weith,int height,string title)
	{
		base.show();

		this.title = title;
		this.weith = weith;
		this.height = height;
		this.Msg = des;
	}
	
	public override void destroy ()
	{
		// Resets the shared transparent backdrop depth before the base teardown.
		PopupUtil.updateTransparentBgDepth(14);
		base.destroy ();
	}
	

}
