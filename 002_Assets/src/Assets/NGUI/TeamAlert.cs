/*
 * Singleton team confirmation popup. showWindow takes a Hashtable with type, id, name, lvl and
 * fighting and formats the message, and OnStart builds the title, body, tip and two buttons from
 * those stored strings. A button click sends sInviteToTeam or sApplyToTeam, chosen by type, with
 * the button's name and the id, then closes the window. destroy clears the singleton, so the next
 * getInstance builds a fresh one.
 */
using UnityEngine;
using System.Collections;

public class TeamAlert : Window{
	static TeamAlert instance;
	UILabel lblTitle;
	UILabel lblContent;

	string title;
	string txt;

	int type;
	long id;

	protected override void OnStart(){
		this.setSize(400,300);
		base.setBGStyle("cellbg1");

		UISprite titleBg = UICreate.createUISprite(content, "titleBg4", 200,5,null,null);
		titleBg.depth=3;
		titleBg.SetDimensions (254, 40);
		
		lblTitle=UICreate.createLabel(titleBg.gameObject,title,0,0,100,30,20);
		lblTitle.pivot=UIWidget.Pivot.Center;
		lblTitle.transform.localPosition=Vector3.zero;
		lblTitle.depth=4;

		titleBg = UICreate.createUISprite(content, "defaultBaseboard2", 200,-54,null,null);
		titleBg.SetDimensions(361,178);
		titleBg.depth=2;
		titleBg.type=UISprite.Type.Sliced;

		lblContent=UICreate.createBlackLabel(content, txt,0,0,100, 30, 20);
		lblContent.pivot=UIWidget.Pivot.Center;
		lblContent.depth=3;
		lblContent.fontSize=25;
		lblContent.spacingY=25;
		lblContent.transform.localPosition=new Vector3(200,-100);
		
		UILabel tips = UICreate.createBlackLabel(content, LanUtil.getValue("106135"), 30, -225, 100, 30, 20);
		tips.depth=1;


		for (int i=0; i<2; i++) {
			// Button 0 gets text key 106134 and sits at w/2-100; button 1 gets 106133 and sits at
			// w/2+100. Their names "0" and "1" are what onBtnClick sends as the answer.
			Button btn=UICreate.createButton(content,LanUtil.getValue(106134-i),0,0,96,53,28);
			btn.name=i.ToString();
			btn.setLocation(w/2+((i==1)?100:-100),-175,-10);
			btn.isClickSound = true;
			btn.onClick = onBtnClick;
			btn.setDepth(1);
		}
	}


	protected override void OnLaterStart() {
	    base.OnLaterStart();

        updateReaderQ(3510);
        setPanelLocation(new Vector3(0, 0, -150f));
        setLocation(-w / 2, h / 2, -400f);
	}

	public string Change(int lvl){
		// Splits a combined level. For example, 2005 gives 2 and 5 and uses key 110215, while 45
		// gives 0 and 45 and uses key 110216 with just 45.
		int ling=lvl/1000;
		int jie=lvl %1000;
		if(ling>0){
			return string.Format(LanUtil.getValue(110215),ling,jie);
		}else{
			return string.Format(LanUtil.getValue(110216),jie);
		}
	}

	public void showWindow(System.Collections.Hashtable data){
		show();
		// The unboxing casts need an int for type and lvl and a long for id; any other numeric
		// type throws.
		type = (int)data["type"];
		id = (long)data["id"];

		title=(string)data["name"];
		int lvl=(int)data["lvl"];
		// type selects the message key, 106130 plus type.
		txt=string.Format(LanUtil.getValue(106130+type),Change(lvl),data["fighting"]);

		// If OnStart has not run yet the labels are null, and OnStart picks up title and txt
		// itself.
		if(lblTitle!=null)lblTitle.text = title;
		if(lblContent!=null)lblContent.text = txt;
	}

	void onBtnClick(GameObject go){

		System.Collections.Hashtable data=new System.Collections.Hashtable();
		data["type"]=go.name;
		data["id"]=id;
		AssemblyCSharp.AppFacade.getInstance().SendNotification((type==0)?"sInviteToTeam":"sApplyToTeam",data);
		destroy();
	}

	public override void destroy(){
		instance=null;
		base.destroy();
	}

	public static TeamAlert getInstance(){
		if (instance == null){
			GameObject gameObject = new GameObject();
			instance = gameObject.AddComponent<TeamAlert>();
			gameObject.name = "myAlert";
		}
		return instance;
	}
}
