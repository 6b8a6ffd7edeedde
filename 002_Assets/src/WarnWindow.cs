/*
 * Confirmation dialog with a message, an optional commit button and a cancel button. Show packs
 * the title, message, callbacks, button texts and callback arguments into a Hashtable. If a window
 * is already open, Show updates it; otherwise it sends "menuOpen", and the new window receives the
 * table through SetOpenData and applies it in InitUI. The static instance is set in InitUI and
 * cleared in destroy, so repeated Show calls reuse the open dialog.
 */
using System.Collections;
using UnityEngine;
using AssemblyCSharp;
using ty.game.events;

public class WarnWindow : NewSubWindow
{
	public static WarnWindow instance = null;
	private EventDispatcher.EventDelegate commitEvent;
	private EventDispatcher.EventDelegate cancelEvent;
	private UIEvent commitParam;
	private UIEvent cancelParam;
	private string commitText = LanUtil.getValue(LanUtil.getValue(310108));
	private string cancelText = LanUtil.getValue(LanUtil.getValue(310118));
	public string text;
	private UILabel labContent;

	/// <summary>
	/// Table from SetOpenData. InitUI reads its "content" key, so SetOpenData must be called with a
	/// Hashtable before OnStart runs.
	/// </summary>
	private Hashtable openData;

	private Button btnCommit;
	private Button btnCancel;

	protected override void OnStart()
	{
		z = -720;
		
		InitUI();
		updateReaderQ(3460);
	}
	
	public override void destroy()
	{
		base.destroy();
		instance = null;
	}

	// 生成界面
	private void InitUI()
	{
		setSize(500, 370);
		title = LanUtil.getValue(LanUtil.getValue(310214));
		gameObject.name = "WarnWindow";
		labContent = UICreate.createLabelType(gameObject, text, 101, 250, -145, 1, 1, 20);
		labContent.text = openData["content"].ToString();
		labContent.overflowMethod = UILabel.Overflow.ShrinkContent;
		labContent.SetDimensions(432, 229);
		
		UISprite icon__board2Sprite = UICreate.createUISprite(content, "board2", 250, -165, null, null);

        icon__board2Sprite.SetDimensions(460, 255);

		icon__board2Sprite.depth = -2;

		btnCommit = UICreate.createButton(gameObject, "BtnCommit",335, -330,154,56,28);
		btnCommit.onClick = ClickCommit;
		
		btnCommit.setSize(115,44);
		btnCommit.setDepth(2);
		btnCommit.setText(commitText);
		btnCommit.styleName = "ButtonOrange";
		// The commit button starts hidden; setData shows it only when a commit callback is given.
		btnCommit.gameObject.SetActive(false);
		
		btnCancel = UICreate.createButton(gameObject, "BtnCancel",160, -330,154,56,28);
		btnCancel.onClick = ClickCancel;
		btnCancel.setSize(115,44);
		btnCancel.setDepth(2);
		btnCancel.setText(cancelText);
		btnCancel.styleName = "ButtonAutono";
		
		// instance is assigned only after both buttons exist, and setData relies on that when it
		// sets their texts.
		instance = this;
		setData(openData);
	}

	private void ClickCommit(GameObject go)
	{
		commitEvent(commitParam);
	}

	private void ClickCancel(GameObject go)
	{
		// Cancel always closes the dialog, after running the optional callback.
		if( cancelEvent != null)
		{
			cancelEvent(cancelParam);
		}
		destroy();
	}
	
	public override void SetOpenData(object data)
	{
		base.SetOpenData ( data );
		
		openData = data as Hashtable;
	}

	public void SetText(string text)
	{
		this.text = text;
		if(labContent!=null)
		{
			labContent.text = text;
		}
	}
	
	protected override void OnLaterStart()
	{
		base.OnLaterStart ();
		UICreate.createLabelType(content, title, 123, 250, 50, 1, 1, 24);
	}

	public void setData(Hashtable tab)
	{
		SetText(tab["content"].ToString());

		var labTitle = (string)tab["title"];
		// An empty or missing title or button text falls back to a LanUtil default.
		if (string.IsNullOrEmpty(labTitle))
			labTitle = LanUtil.getValue(LanUtil.getValue(310214));
		title = labTitle;
		
		var labCommit = (string)tab["commitText"];
		if(string.IsNullOrEmpty(labCommit))
			labCommit = LanUtil.getValue(LanUtil.getValue(310215));
		
		var labCancel = (string)tab["cancelText"];
		if(string.IsNullOrEmpty(labCancel))
			labCancel = LanUtil.getValue(LanUtil.getValue(310118));
		
		if(instance)
		{
			btnCommit.setText(labCommit);
			btnCancel.setText(labCancel);	
		}

		// A missing commit callback hides the commit button but keeps any earlier commitEvent.
		// cancelEvent is replaced only when one is given, and both parameters are reset to null on
		// every call.
		if ( tab["commitEvent"] == null )
		{
			if (btnCommit != null)
				btnCommit.gameObject.SetActive(false);
		}else{

			commitEvent = (EventDispatcher.EventDelegate)tab["commitEvent"];
			if (btnCommit != null)
				btnCommit.gameObject.SetActive(true);
		}
		
		if ( tab["cancelEvent"] != null )
		{
			cancelEvent = (EventDispatcher.EventDelegate)tab["cancelEvent"];
			if (btnCancel != null)
				btnCancel.gameObject.SetActive(true);
		}
		
		commitParam = null;
		if(tab["commitParam"]!=null)
			commitParam = (UIEvent)tab["commitParam"];
		cancelParam = null;
		if(tab["cancelParam"]!=null)
			cancelParam = (UIEvent)tab["cancelParam"];
	}

	public void setFont(int fontsize = 20, int spacx = 0, int spacy = 0)
	{
		if ( labContent != null)
		{
			labContent.fontSize = fontsize;
			labContent.spacingX = spacx;
			labContent.spacingY = spacy;
		}
	}


	public static void Show(string content, EventDispatcher.EventDelegate commit, string commitText="", EventDispatcher.EventDelegate cancel=null, string cancelText="", string title="", UIEvent commitParam = null, UIEvent cancelParam = null)
	{
		Hashtable tab = new Hashtable();
			
		tab.Add("title", title);
		tab.Add("content", content);
		
		tab.Add("commitEvent", commit);
		tab.Add("commitText", commitText);
		
		tab.Add("cancelEvent", cancel);
		tab.Add("cancelText", cancelText);

		tab.Add("commitParam", commitParam);
		tab.Add("cancelParam", cancelParam);

		// Unity's bool conversion of the instance is false once the component is destroyed, so a
		// destroyed window is not reused.
		if (instance)
		{
			instance.setData(tab);
		}else{
			AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("WarnWindow", 0, 0, null, tab));
		}


	}
}
