/*
 * Faction-creation dialog. OnStart builds a 370x484 window with a name field, an intro field and
 * two create buttons, each with its own tip label. Both buttons run the same name checks, then
 * send "sCreateFaction" with a Hashtable of name, intro and a type: 1 for the first button, 2 for
 * the second. The second path also looks up item 204000003 in the bag. When none is held, it shows
 * a MyAlert and passes okCallBack as the confirm callback. Otherwise it calls okCallBack, the
 * shared send step, at once.
 */
using System;
using UnityEngine;
using System.Collections;
using PureMVC.Interfaces;
using AssemblyCSharp;

public class CreateFactionWindow:Window
{
	private TextInput 		nameInput;
	private TextInput 		introInput;
	private static CreateFactionWindow instance;
	private UILabel nameLabel;
	private UILabel introLabel;
	private UILabel titleLabel;
	private UILabel yijiTipsLabel;
	private UILabel erjiTipsLabel;
	private UISprite timeBg;
	private UISprite titleBg;
	private UISprite allBg;


	public CreateFactionWindow ()
	{

	}
	protected override void OnStart()
	{
		initUI();
	}

	protected  void initUI()
	{
		this.setSize(370,484);
		titleLabel = UICreate.createLabel( content , LanUtil.getValue(110263), 152, 16, 100, 30, 23 );
		nameLabel = UICreate.createLabel( content , LanUtil.getValue(110264), 33, -27 );
		nameLabel.effectStyle = UILabel.Effect.None;
		introLabel = UICreate.createLabel( content , LanUtil.getValue(110265), 33, -86 );
		introLabel.effectStyle = UILabel.Effect.None;
		titleBg = UICreate.createUISprite(content, "titleBg4", 181f, 20f, null, null);
		titleBg.type = UISprite.Type.Sliced;
		titleBg.SetDimensions(281, 32);
		allBg = UICreate.createUISprite(content, "defaultBaseboard2", 184f, -205, null, null);
		allBg.type = UISprite.Type.Sliced;
		allBg.SetDimensions(334, 396);	
		
		yijiTipsLabel = UICreate.createLabel (content, "label", 0, 0, 100, 30);
		yijiTipsLabel.depth = NGUITools.CalculateNextDepth (content);
		yijiTipsLabel.name = "yijiTipsLabel";
		yijiTipsLabel.text =  LanUtil.getValue( "100607" );
		yijiTipsLabel.transform.localPosition = new Vector3 (30, -300, 0);
		yijiTipsLabel.effectStyle = UILabel.Effect.None;
		
		erjiTipsLabel = UICreate.createLabel (content, "label", 0, 0, 100, 30);
		erjiTipsLabel.depth = NGUITools.CalculateNextDepth (content);
		erjiTipsLabel.name = "erjiTipsLabel";
		erjiTipsLabel.text =  LanUtil.getValue( "100608" );
		erjiTipsLabel.transform.localPosition = new Vector3 (30, -360, 0);
		erjiTipsLabel.effectStyle = UILabel.Effect.None;
		nameInput = UICreate.createInput( content, 0,0,100,30 );
		nameInput.setLocation( 31,-39,0 );
		nameInput.setSize( 312,30 );
		// The name field starts with the 100609 text, which both click handlers reject as if the
		// name were empty.
		nameInput.setText( LanUtil.getValue("100609"));
		// The name is capped at 12 bytes; the intro cap comes from FactionUtil.introMax.
		nameInput.maxBytes = 12;
		introInput = UICreate.createInput( content, 0,0,100,30 );
		introInput.setLocation( 31,-102,0 );
		introInput.setSize( 312,150 );
		introInput.setText( LanUtil.getValue("100610"));
		introInput.maxBytes = FactionUtil.introMax;

		Button noOneBtn = UICreate.createButton(content,"button",0,0,154,56,28);
		noOneBtn.name = "noOneBtn";
		noOneBtn.setText( LanUtil.getValue( "100611"));
		noOneBtn.setLocation(301, -299, -10);
		noOneBtn.setSize(87,49);
		noOneBtn.onClick = onYijiBtnClick;
		noOneBtn.effectStyle(UILabel.Effect.None, new Color (0.376470596f, 0.141176477f, 0));
		
		Button noTwoBtn = UICreate.createButton(content,"button",0,0,154,56,28);
		noTwoBtn.name = "noTwoBtn";
		noTwoBtn.setText( LanUtil.getValue( "100611"));
		noTwoBtn.setLocation(301, -362, -10);
		noTwoBtn.setSize(87,49);
		noTwoBtn.onClick = onErjiBtnClick;
		noTwoBtn.effectStyle(UILabel.Effect.None, new Color (0.376470596f, 0.141176477f, 0));
	}

	/// <summary>
	/// Three checks run in order, and each one shows an alert and stops. First, IsInvalid on the
	/// raw text. Second, whether GetFilterStr changes the trimmed text. Third, whether the trimmed
	/// name is blank or still the placeholder. Example: a field left with the 100609 text is
	/// rejected at the latest by the third check, with the 100612 alert.
	/// </summary>
	private void onYijiBtnClick( GameObject gameObject )
	{
		if(FilterText.GetInstance().IsInvalid(this.nameInput.getText(), true, 3)){				
			//此名称包含非法字符，请重新输入！
			OperateAlert.getInstance().show(LanUtil.getValue("100686"));
			return;
		}
		string tempStr = this.nameInput.getText().Trim();
		string retStr = FilterText.GetInstance().GetFilterStr(tempStr, 0);
		// Any difference means the filter altered part of the name, so the name is refused instead
		// of being sent in filtered form.
		if(tempStr != retStr){
			OperateAlert.getInstance().show(LanUtil.getValue("100682"));
			return;
		}
		tempStr = retStr;
		if( tempStr.Equals( LanUtil.getValue("100609").Trim() )  || tempStr.Length <= 0)
		{
			OperateAlert.getInstance().show( LanUtil.getValue( "100612" ) );
			return ;
		}

		Hashtable ht = new Hashtable();
		// The untrimmed input text is sent here, not tempStr.
		ht.Add("name" , nameInput.getText() );
		ht.Add("intro" , introInput.getText() );
		ht.Add("type" , 1 );
		AppFacade.getInstance().SendNotification( "sCreateFaction" , ht );
	}

	/// <summary>
	/// Same three name checks as the first button; the bag is consulted only after they pass.
	/// </summary>
	private void onErjiBtnClick( GameObject gameObject )
	{
		if(FilterText.GetInstance().IsInvalid(this.nameInput.getText(), true, 3)){				
			//此名称包含非法字符，请重新输入！
			OperateAlert.getInstance().show(LanUtil.getValue("100686"));
			return;
		}
		string tempStr = this.nameInput.getText().Trim();
		string retStr = FilterText.GetInstance().GetFilterStr(tempStr, 0);
		if(tempStr != retStr){
			OperateAlert.getInstance().show(LanUtil.getValue("100682"));
			return;
		}
		tempStr = retStr;
		if( tempStr.Equals( LanUtil.getValue("100609").Trim() ) || tempStr.Length <= 0 )
		{
			OperateAlert.getInstance().show( LanUtil.getValue( "100612" ) );
			return ;
		}
		//道具表
		ToolVO vo = PackListUtil.getInstance().getVoInBag("204000003", false);
		// counts of 0 shows the 100687 text formatted with goldPrice and the coloured item name,
		// with okCallBack as the confirm action and key 8 as its button text. Any other count
		// sends the request immediately.
		if(vo.counts == 0)
		{
			MyAlert.getInstance().showWindow( string.Format(LanUtil.getValue("100687"),vo.goldPrice, ToolUtil.getItemNameWithColor(vo)) , okCallBack , LanUtil.getValue(8) );
			return;
		}
		else
		{
			okCallBack();
		}
	}

	/// <summary>
	/// Reads both inputs at the moment it runs rather than reusing the text checked earlier, then
	/// sends type 2.
	/// </summary>
	private void okCallBack()
	{
		Hashtable ht = new Hashtable();
		ht.Add("name" , nameInput.getText() );
		ht.Add("intro" , introInput.getText() );
		ht.Add("type" , 2 );
		AppFacade.getInstance().SendNotification( "sCreateFaction" , ht );
	}

	public override void destroy()
	{
		base.destroy ();
	}
}
