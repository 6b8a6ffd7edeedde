/*
 * Window that shows the player's current title, the next title and the requirements for promotion.
 * InitUI builds the layout and then calls initdata. initdata reads the title config for the
 * current and next ids, combines each title's base attributes with the "attribute" weights into
 * one score, fills the labels, and records the required fighting value and item. OnBtnClick checks
 * those same requirements before it sends "supgradeTitle". A button effect is shown once both
 * requirements are already met.
 */
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;

public class PlayerTitleWindow :SubWindow
{

	/// <summary>
	/// Six attribute display names, indexed the same way as the config's baseAttr and attribute
	/// lists; initdata reads exactly six entries from each.
	/// </summary>
	private string[] arrt = {
		LanUtil.getValue(268001),
		LanUtil.getValue(268002),
		LanUtil.getValue(268003),
		LanUtil.getValue(268049),
		LanUtil.getValue(268050),
		LanUtil.getValue(268051),
	};

	private UILabel  conditionTxt;
	private UILabel  TitleMesTxt;
	private UILabel  NextTitleMesTxt;

	private UILabel nowarrt;
	private UILabel nextarrt;

	private UIAtlasImage icon;



	/// <summary>
	/// Requirements for the next title; initdata sets them and OnBtnClick reads them again.
	/// </summary>
	private string neediconid;
	private int neediconnum;
	private int needzhanli;

	private UILabel needicontxt;





	/// <summary>
	/// True when the next title's config lists an item requirement.
	/// </summary>
	private bool isneedwp;

	
	public static PlayerTitleWindow _instance;

	private Image		bg1;
	private UISprite	bg1di;
	private UILabel		bg1name;
	private Button		bg1btn;
    
    private UIEffect Effect;
    private UILabel needLab;
	
	protected override void OnStart ()
	{
		z = -550;
		InitUI ();
		_instance = this;
	}

	public override void destroy()
	{
		LoadManager.UnloadUnusedAssets();
		_instance = null;
		base.destroy ();
	}


	private void InitUI()
	{

		setSize (623,462);
		abt = LanUtil.getValue (268052);

		updateReaderQ (3500);
		
		UISprite bo = UICreate.createUISprite (gameObject,"board2",312,-200);
		bo.SetDimensions(590, 378);
		UISprite bo1 = UICreate.createUISprite (gameObject,"board1",312,-39);
		bo1.SetDimensions (590, 52);
		bo1.depth = 2;
		
		conditionTxt = UICreate.createLabelType (gameObject,"",101022,20,-419,1,1,20);
		conditionTxt.pivot = UIWidget.Pivot.Left;
		conditionTxt.effectStyle = UILabel.Effect.None;
		TitleMesTxt = UICreate.createLabelType (bo1.gameObject, "", 101024, -250, 0, 1, 1, 20);
		TitleMesTxt.pivot = UIWidget.Pivot.Left;
		TitleMesTxt.effectStyle = UILabel.Effect.None;
		NextTitleMesTxt = UICreate.createLabelType (bo1.gameObject, "", 101024, 240, 0, 1, 1, 20);
		NextTitleMesTxt.pivot = UIWidget.Pivot.Right;
		NextTitleMesTxt.effectStyle = UILabel.Effect.None;
		
		
		nowarrt = UICreate.createLabel (gameObject,"",66,-227,100,30,24);
		nowarrt.spacingY = 15;
		nowarrt.pivot = UIWidget.Pivot.Left;
		nowarrt.effectStyle = UILabel.Effect.None;
		
		nextarrt = UICreate.createLabel (gameObject,"",374,-246,100,30,24);
		nextarrt.spacingY = 15;
		nextarrt.pivot = UIWidget.Pivot.Left;
		nextarrt.effectStyle = UILabel.Effect.None;


		Button OKbtn = UICreate.createButton (bo.gameObject, LanUtil.getValue (268053), 222, -218, 154, 56, 28);
		OKbtn.name = "PromotionBtn";
		OKbtn.setDepth (2);
		OKbtn.setSize (150, 50);
		// OnBtnClick branches on the name set just above.
		OKbtn.onClick = OnBtnClick;
		OKbtn.labelColor = new Color (130f / 255, 70f / 255, 10f / 255);
		OKbtn.effectStyle (UILabel.Effect.None, Color.white);

		UISprite jiantou = UICreate.createUISprite (gameObject,"jiantou",306,-219);
		jiantou.depth = 3;



		needicontxt = UICreate.createLabelType (gameObject,LanUtil.getValue(268055),107020,420,-360,1,1,20);

        needLab = UICreate.createLabel(gameObject,"",460,-360,100,30,20);
       
      

        
		icon =  UICreate.createUIAtlasImage (gameObject,"",570,-360,35, 35);
		icon.setDepth (getParentDepth () + 1);
		icon.setSize (43, 43);


		// The effect starts hidden and is only shown by initdata when the requirements are met;
		// its render queue is set once the asset has loaded.
		Effect = UICreate.createEffect (OKbtn.gameObject, UrlManager.ModelPath ("GUI_anTY", "effects/mainUI"), 0, 0, 0, onLoadEffFinish);
		Effect.gameObject.SetActive (false);

		
		
		// This must run after every label and the icon exist, because initdata writes to them.
		initdata ();
	}

	private void onLoadEffFinish(GameObject go)
	{
		EffectUtil.SetRenderQueue(go.transform,3600);
	}


	public void initdata()
	{
		int playertitleid = PlayerData.getInstance ().data.titleid;
		
		int nexttitleid;

		// The next id is the current id plus one; a current id of 0 means no title yet, so the
		// next id is 1.
		nexttitleid = playertitleid + 1;





		

		List<object> beinglist = new List<object> ();
		// challls holds the next title's baseAttr values, and nextlall holds the per-attribute
		// weights shared by all titles.
		List<object> challls  = JsonUtil.getMiniObject(PlayerTitleManager.GetInstance().GetPlayerTitleconfig(), nexttitleid + ".baseAttr") as List<object>;
		
		List<object> nextlall  = JsonUtil.getMiniObject(PlayerTitleManager.GetInstance().GetPlayerTitleconfig(), "attribute") as List<object>;



		string beingname = "";
		
		

		string nextname = JsonUtil.getString (PlayerTitleManager.GetInstance().GetPlayerTitleconfig(), nexttitleid + ".name");


		string nexttitleMes = JsonUtil.getString (PlayerTitleManager.GetInstance().GetPlayerTitleconfig(), nexttitleid + ".ce1");




		List<object> nextneell = JsonUtil.getMiniObject(PlayerTitleManager.GetInstance().GetPlayerTitleconfig(), nexttitleid + ".item") as List<object>;


		
		// Required fighting value for the next title, compared again in OnBtnClick.
		needzhanli = JsonUtil.getInt(PlayerTitleManager.GetInstance().GetPlayerTitleconfig(), nexttitleid + ".ce");
		




		//直到有称号
		if (0 != playertitleid) {

			beingname = JsonUtil.getString (PlayerTitleManager.GetInstance ().GetPlayerTitleconfig (), playertitleid + ".name");
			
			beinglist = JsonUtil.getMiniObject (PlayerTitleManager.GetInstance ().GetPlayerTitleconfig (), playertitleid + ".baseAttr") as List<object>;


		} else {

			beingname = LanUtil.getValue(268056);
		}

		string beingarr = "";
		string nextarr  = "";
		float nextgeshu = 0;
		float beinggeshu = 0;

		// The names are swapped relative to their content: the next title's attributes go into
		// beingarr and nextgeshu, and the current title's go into nextarr and beinggeshu. Zero
		// entries are skipped. Example: a value of 10 with a weight of 2.5 adds 25 to the score.
		for (int i = 0; i < 6; i++) {

			if (null != challls) {
				if(int.Parse(challls[i].ToString()) != 0)
				{
					beingarr += arrt[i] + "  + " + challls[i] + "[-]\n";
					nextgeshu += int.Parse(challls[i].ToString()) * float.Parse(nextlall[i].ToString());
				}
			}

			// beinglist stays empty unless a current title exists, so a player without a title
			// adds nothing here.
			if (beinglist.Count != 0) {
				if(int.Parse(beinglist[i].ToString()) != 0)
				{
					nextarr  += arrt[i] + "  + " + beinglist[i] + "[-]\n";
					beinggeshu += int.Parse(beinglist[i].ToString()) * float.Parse(nextlall[i].ToString());
				}

			}




		}



		if (null != nextneell) {
			// The item requirement is read as a pair: [item id, count].
			neediconid = nextneell [0].ToString();
			neediconnum = int.Parse(nextneell[1].ToString());





			ToolVO vo = PackListUtil.getInstance().getVoInBag(neediconid, false);
			icon.Url = vo.url;
			
			// The owned count shows red when it is short and dark when it is enough; for example,
			// owning 3 of 5 shows a red 3 followed by /5.
			string colorstr = "[e61e1e]";
			
			if (vo.counts >= neediconnum)
			{
				colorstr = "[1e1e1e]";
			}
            needLab.text = colorstr + vo.counts +  "[-][1e1e1e]/" +neediconnum;
			isneedwp = true;

		} else {

			isneedwp = false;
			neediconid = "0";
			neediconnum = 0;
				}

		icon.gameObject.SetActive (isneedwp);
		needicontxt.gameObject.SetActive (isneedwp);

		// A zero score means no current title attributes, so a placeholder text is shown at a
		// different position.
		if (beinggeshu == 0f) {
			nowarrt.text = LanUtil.getValue(268057);
			nowarrt.transform.localPosition = new Vector3(35,-227,0);
			

		}else{
			nowarrt.text = LanUtil.getValue(268058) + (int)beinggeshu + "[-]\n" +nextarr;
			nowarrt.transform.localPosition = new Vector3(65,-246,0);
		}



		// A zero next score counts as having no further title, so all texts switch to the
		// final-state messages.
		if (nextgeshu == 0f) {
			nextarrt.text = LanUtil.getValue(268059);
			TitleMesTxt.text = LanUtil.getValue(268064) + "" + beingname;
			NextTitleMesTxt.text = LanUtil.getValue(268061);
			conditionTxt.text = LanUtil.getValue(268062);

		} else {

			nextarrt.text = LanUtil.getValue(268058) + (int)nextgeshu+ "[-]\n" +beingarr;

			TitleMesTxt.text = LanUtil.getValue(268064) + "" + beingname;
			NextTitleMesTxt.text = LanUtil.getValue(268065) + "" + nextname;
			// The fighting value is red when below the requirement and green otherwise. It is
			// shown divided by 10000 with two decimals, so 123456 appears as 12.35. The format
			// string itself comes from a double language lookup.
			conditionTxt.text =  string.Format( LanUtil.getValue(LanUtil.getValue(310555)),PlayerData.getInstance().data.fighting<needzhanli? "[e61e1e]":"[007819]",string.Format("{0:N2}", PlayerData.getInstance().data.fighting/10000f),nexttitleMes);
		}


        PackInfoVO pack;

		// The effect is only turned on here; when fighting is below the requirement, its current
		// state is left unchanged.
		if(PlayerData.getInstance ().data.fighting >= needzhanli)
		{
			if(isneedwp)
			{
				// The effect uses getDragInfoVO for the item count, while the label and the button
				// check use getVoInBag.
				pack = PackListUtil.getInstance().getDragInfoVO(neediconid, true);

				Effect.gameObject.SetActive(pack.counts >= neediconnum);
			}else{

				Effect.gameObject.SetActive(true);


			}


		}

	}



	private void OnBtnClick(GameObject go)
	{
		if (go.name == "PromotionBtn") {

			if(PlayerData.getInstance ().data.fighting < needzhanli)
			{
				// Shows how much fighting value is missing; for example, needing 5000 with 4200
				// shows 800.
				FloatTextControl.addCenterMulti (LanUtil.getValue(268072) + (needzhanli - PlayerData.getInstance ().data.fighting) + LanUtil.getValue(268073));
				return;
			}

			if(isneedwp)
			{
				
				ToolVO vo = PackListUtil.getInstance().getVoInBag(neediconid, false);

				if(vo.counts < neediconnum)
				{
					// When items are short, the item's detail opens with the get-source click
					// type, and no request is sent.
					ItemDetailUtil.openDetail(PackConfig.cellClickType.GETURL,vo);
					
		
					return;


				}else{

				// The upgrade request carries only the notification name and no body.
				AppFacade.getInstance ().SendNotification ("supgradeTitle");

				}

	


			}else{


				AppFacade.getInstance().SendNotification("supgradeTitle");
				}


			return;
		}
		
		if (go.name == "CombatUPBtn") {

			StrongToGo.ToGo("FightStrong",null,1);

			return;
		}



		if (go.name == "OKBtn") {
			
			return;
			
		}
		
	}
}
