/*
 * Settings dialog with a checkbox and a digits-only fighting threshold field, both initialised
 * from FactionUtil. Nothing is saved while the window is open. destroy reads the controls, raises
 * the threshold to at least 1000 and writes FactionUtil.isAutoAccept and autoAcceptFighting. It
 * then sends "sFactionAccept" and "rFactionAudit", but only if either value changed.
 * FactionDonateMediaor, declared after the window, routes two notifications to a
 * FactionDonateWindow.
 */
using System;
using System.Text;
using UnityEngine;
using System.Collections.Generic;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using AssemblyCSharp;

public class FactionAutoAcceptWindow:Window
{
	private TextInput 		fightingInput;
	private UILabel 		figthDescLabel;
	private CheckBox 		checkBox;
	private UILabel 		descLabel;

	private UISprite 		separatorSprite1;
	private UIAtlasSimpleBg 	tip;
	private UIAtlasSimpleBg 	title;
	private UISprite bg;

	public FactionAutoAcceptWindow ()
	{
		
	}
	protected override void OnStart()
	{
		this.setSize(277,260);
		initUI();

	}

	protected  void initUI()
	{
		checkBox = UICreate.createCheckBox(content, "" , 54 , -11);
		checkBox.onClick = checkBoxClick;
		title = UICreate.createUIAtlasSimpleBg(content,UrlManager.ModuleAtlasPath("faction","autoAcceptTitle"), 150, 22, 1, 1, 0);
		title.setDepth(1);;
		tip = UICreate.createUIAtlasSimpleBg(content,UrlManager.ModuleAtlasPath("faction","closeAccept"), 130, -11, 1, 1, 0);
		tip.setDepth(1); 

		separatorSprite1 = UICreate.createUISprite(gameObject, "cutoffRule", 0f, 0);
		separatorSprite1.transform.localScale = new Vector3(1f,1f,1f);
		separatorSprite1.SetDimensions(230, 2);
		separatorSprite1.transform.localPosition = new Vector3 (125, -81, 0);
		
		fightingInput = UICreate.createInput(this.content, 28, -35, 100, 30);
		// Starts from the stored threshold; 6 bytes of digits allow at most 999999, which fits the
		// Convert.ToInt32 in destroy.
		fightingInput.setText( FactionUtil.autoAcceptFighting.ToString() );
		fightingInput.maxBytes = 6;
		fightingInput.setDepth( 1 );
		fightingInput.onTextChange = this.onTextChange;
		
		figthDescLabel = UICreate.createLabel(content, "label", 0, 0, 100, 30);
		figthDescLabel.depth = NGUITools.CalculateNextDepth(content) ;
		figthDescLabel.name = "figthDescLabel";
		figthDescLabel.text = LanUtil.getValue(100680);
		figthDescLabel.lineWidth = 300;
		figthDescLabel.overflowMethod = UILabel.Overflow.ShrinkContent;
		figthDescLabel.alignment = NGUIText.Alignment.Left;
		figthDescLabel.pivot = UIWidget.Pivot.Left;
		figthDescLabel.SetDimensions(240,140);
		figthDescLabel.effectStyle = UILabel.Effect.None;
		figthDescLabel.spacingY = 10;
		figthDescLabel.transform.localPosition = new Vector3 (18, -90, 0);
		
		descLabel = UICreate.createLabel(content, "label", 0, 0, 100, 30);
		descLabel.depth = NGUITools.CalculateNextDepth(content) ;
		descLabel.name = "descLabel";
		descLabel.overflowMethod = UILabel.Overflow.ShrinkContent;
		descLabel.SetDimensions(240,60);
		descLabel.alignment = NGUIText.Alignment.Left;
		descLabel.text = LanUtil.getValue(100681);
		descLabel.transform.localPosition = new Vector3 (18, -163, 0);
		descLabel.effectStyle = UILabel.Effect.None;

		checkState();
	}

	/// <summary>
	/// Keeps only the characters that ChatUtil.checkStringIsNum accepts, tested one at a time, so
	/// "12a4" becomes "124". The result is written to both the displayed text and Value.
	/// </summary>
	private void onTextChange()
	{
		string str = fightingInput.getText();
		char[] cs = str.ToCharArray();
		int le = cs.Length;
		string temp;
		StringBuilder sbuider = new StringBuilder();
		for(int i=0;i<le;i++)
		{
			temp = cs[i].ToString();
			if(ChatUtil.checkStringIsNum(temp))
			{
				sbuider.Append(temp);
			}
		}
		temp = sbuider.ToString();
		fightingInput.setText(temp);
		fightingInput.Value = temp;
	}
	
	/// <summary>
	/// Copies the stored flag into the checkbox and picks the matching tip image; initUI calls it
	/// once, after all widgets exist.
	/// </summary>
	private void checkState()
	{
		checkBox.Selected = FactionUtil.isAutoAccept;
		if(FactionUtil.isAutoAccept)
		{
			tip.Url = UrlManager.ModuleAtlasPath("faction","openAccept");
		}
		else
		{
			tip.Url = UrlManager.ModuleAtlasPath("faction","closeAccept");
		}
	}
	
	/// <summary>
	/// Only swaps the tip image; FactionUtil.isAutoAccept is written when the window is destroyed.
	/// </summary>
	private void checkBoxClick(GameObject go)
	{
		if(checkBox.Selected)
		{
			tip.Url = UrlManager.ModuleAtlasPath("faction","openAccept");
		}
		else
		{
			tip.Url = UrlManager.ModuleAtlasPath("faction","closeAccept");
		}
	}
	public override void destroy()
	{
		base.destroy ();
		// An empty field counts as 1000, and any smaller number is raised to 1000, so "250" is
		// saved as 1000.
		int fighting = Convert.ToInt32( (fightingInput.getText() == null || fightingInput.getText() == "") ? "1000" : fightingInput.getText() );
		if(fighting < 1000 ) fighting = 1000;
		// The comparison skips both notifications when the window closes with the checkbox and
		// threshold unchanged.
		if( FactionUtil.isAutoAccept != checkBox.Selected || FactionUtil.autoAcceptFighting != fighting)
		{
			FactionUtil.isAutoAccept = checkBox.Selected;
			FactionUtil.autoAcceptFighting = fighting;
			AppFacade.getInstance().SendNotification( "sFactionAccept" );
			AppFacade.getInstance().SendNotification("rFactionAudit", null);
		}	

		// Both atlas backgrounds are cleaned and nulled after the settings are handled.
		if(tip != null)
		{
			tip.Clean();
			tip = null;
		}
		
		if(title != null)
		{
			title.Clean();
			title = null;
		}
	}
}

namespace AssemblyCSharp
{
	/// <summary>
	/// Sends "rFactionDonate" to the view's refresh and "rDonateLeft" to its rDonateLeft; the
	/// notification body is not passed on.
	/// </summary>
	public class FactionDonateMediaor:Mediator
	{

		public new const string NAME = "FactionDonateMediaor";
		
		public FactionDonateMediaor ( System.Object viewComponent ) : base( NAME,viewComponent ) 
		{
		}
		
		/// <summary>
		/// Casts with as, so a view component of any other type yields null.
		/// </summary>
		public FactionDonateWindow getView()
		{
			return ( ViewComponent as FactionDonateWindow );
		}
		
		public override IList<String>  ListNotificationInterests()
		{
			return new List<string>{
				"rFactionDonate","rDonateLeft"
			};
		}
		
		public override void  HandleNotification(INotification notification)
		{
			String name = notification.Name;
			object body = notification.Body;
			
			switch (name)
			{
			case "rFactionDonate":
				( getView()).refresh();
				break;
			case "rDonateLeft":
				getView().rDonateLeft();
				break;
			}
		}
	}
}
