/*
 * Displays the server's world level and the extra experience it grants. InitUI registers a
 * WorldLevelMediator, and OnStart then sends "sGetWorldLevel". The mediator passes the
 * "updateWorldLevel" reply to UpdateWorldLevel, which fills the two value labels.
 */
using UnityEngine;
using AssemblyCSharp;

public class WorldLevelWindow : SubWindow {
	
	private Button btnOK;
	private UILabel labCurLv;
	private UILabel labExpAdd;
	private WorldLevelMediator mediator;
	protected override void OnStart ()
	{
		z = -550;
		InitUI ();
		// Sent after InitUI, so the mediator and the labels it fills already exist when a reply
		// arrives.
		AppFacade.getInstance ().SendNotification ("sGetWorldLevel");
	}
	
	public override void destroy(){
		base.destroy ();
		// Removed by the shared NAME constant, the same name the mediator registers under.
		AppFacade.getInstance().RemoveMediator(WorldLevelMediator.NAME);
	}
	
	private void InitUI(){
		setSize (502, 330);
		abt = LanUtil.getValue (268087);
		updateReaderQ (3410);
		gameObject.name="worldLevel";
		setBgnameactive (false);
		
		UISprite bgContent = UICreate.createUISprite (content.gameObject, "board2", 251f,-77, null, null);
		bgContent.SetDimensions (462, 215);
		bgContent.depth=-1;
		bgContent.name="BgContent";

		UILabel labDesc = UICreate.createLabelType (content, LanUtil.getValue(268093), 101024, 30,  -35, 445, 100, 20);//"为了缩小同服内玩家之间的差距，特设置世界等级作为促进和平衡的条件。现根据等级为玩家提升经验获取。"
		labDesc.spacingY=15;
		labDesc.effectStyle =UILabel.Effect.None;
		labDesc.spacingX=1;
		UILabel labCurLvTip = UICreate.createLabelType (content, LanUtil.getValue(268087), 107024, 206, 52, 100, 24, 20);
		UILabel labCurLvTip2 = UICreate.createLabelType (content, LanUtil.getValue(268088), 101024, 30, -90, 200, 30, 20);//服务器​的​当前​世界​等​级为
		labCurLv = UICreate.createLabelType (content, "", 108024, 196, -90, 100, 30, 20);
		labCurLvTip2.effectStyle =UILabel.Effect.None;
		labCurLvTip2.spacingX=1;
		labCurLv.effectStyle =UILabel.Effect.None;
		labCurLv.spacingX=1;
		UILabel labExpTip = UICreate.createLabelType (content, LanUtil.getValue(268089), 101024, 30, -120, 200, 30, 20);//该​等​级​下​玩​家​可​额​外​获​得​的​经​验​为
		labExpAdd = UICreate.createLabelType (content, "", 108024, 216, -120, 100, 30, 20);
		labExpTip.effectStyle =UILabel.Effect.None;
		labExpTip.spacingX=1;
		labExpAdd.effectStyle =UILabel.Effect.None;
		labExpAdd.spacingX=1;

		btnOK = UICreate.createButton (content, LanUtil.getValue(268079), 260, -218, 154, 56, 28);//默认"确定"
		btnOK.name = "BtnOK";
		btnOK.setDepth (2);
		// The OK button closes the window through onClose.
		btnOK.onClick=onClose;
		btnOK.labelColor=new Color(130/255f, 70/255f, 10/255f);
		btnOK.effectStyle(UILabel.Effect.None,Color.white);

		mediator = new WorldLevelMediator (this);
		AppFacade.getInstance().RegisterMediator (mediator);
	}
	
	private void OnBtnClick(GameObject go){
	}

	public void UpdateWorldLevel(msg.WorldLevel data){
		labCurLv.text = data.worldLevel.ToString ();
		// The "0%" format multiplies by 100 and rounds to a whole number, so 0.15 shows as "15%".
		labExpAdd.text = string.Format ("{0:0%}", data.expAddPer);
	}
}
