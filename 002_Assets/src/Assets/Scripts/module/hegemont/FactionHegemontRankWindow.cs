/*
 * Singleton window for one page of the hegemony bracket: nine faction slots in three colored
 * groups of three plus a winner slot, with page arrows, an enter button and a countdown label.
 * initUI builds every widget and requests page 0; arrow clicks send sRankHegemont with the page,
 * and the reply reaches setData, which fills names and recolors flags by result. LeftTimeCountDown
 * registers a tick on the default frame timer that counts leftTime down. destroy releases the
 * widgets and clears the static instance, so getInstance then builds a fresh window.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using AssemblyCSharp;

public class FactionHegemontRankWindow : Window
{
	public static FactionHegemontRankWindow instance;
	private UILabel currentRoundLabel;
	private UIAtlasSimpleBg titleLabel;
	private SimpleBg bg;
	private UIAtlasImage leftItem;
	private UIAtlasImage rightItem;
	private UIAtlasImage bgItem;
	private int pageNow;
	private int pageTotal;
	
	private int winIndex;

	private List<UILabel> labelArr;
	private List<UIAtlasSimpleBg> flagArr;
	private UIAtlasSimpleBg winFlag;
	/// <summary>
	/// Ten anchors: 0-2, 3-5 and 6-8 are the three groups, each one upper and two lower slots, and
	/// 9 is the winner slot; flags sit 65 units above anchors 0-8.
	/// </summary>
	private List<Vector3> pos = new List<Vector3>(){new Vector3(487,-135,0),
													new Vector3(404,-193,0), new Vector3(570,-193,0),
													new Vector3(205,-372,0), new Vector3(119,-432,0), new Vector3(284,-432,0),
													new Vector3(788,-372,0), new Vector3(702,-432,0), new Vector3(870,-432,0),new Vector3(490,-335,0)
	};
	private Button enterHegemonyBtn;//进入霸业
	private int buttonState = 0;
	private UILabel lblLeftTime;
	private int leftTime=0;
	
	public FactionHegemontRankWindow()
	{
	}

	protected override void OnStart(){
		setSize(1000,570);
		setWidgetsAreStatic(false);
		initUI();
	}
	
	protected override void OnLaterStart ()
	{
		base.OnLaterStart ();
		
		this.imageContain.gameObject.transform.localPosition=new Vector3(10,-10,0);
		this.content.gameObject.transform.localPosition=new Vector3(10,-60,0);
	}

	protected void initUI(){
		labelArr = new List<UILabel>();
		flagArr = new List<UIAtlasSimpleBg>();
		bg=UICreate.createSimpleBg(imageContain.gameObject,UrlManager.GetImagesPath("faction/factionimage.png"),488,-321,946,482,0f);
		if(leftItem==null){
			leftItem = UICreate.createUIAtlasImage(content,UrlManager.ModuleAtlasPath("factionHegemont","left"),402,-257,12,23);
			leftItem.gameObject.name="leftItem";
			leftItem.setLocation(82.8f,-72,0);
			leftItem.onClick=leftItemOnClick;
			leftItem.setDepth(2);
			leftItem.setBoxColliderPro(Vector3.zero,new Vector3(50,70,0));
		}
		if(rightItem==null){
			rightItem = UICreate.createUIAtlasImage(content,UrlManager.ModuleAtlasPath("factionHegemont","right"),402,-257,12,23);
			rightItem.gameObject.name="rightItem";
			rightItem.setLocation(243.8f,-72,0);
			rightItem.onClick=rightItemOnClick;
			rightItem.setDepth(2);
			rightItem.setBoxColliderPro(Vector3.zero,new Vector3(50,70,0));
		}
		if(bgItem==null){
			bgItem = UICreate.createUIAtlasImage(content,UrlManager.ModuleAtlasPath("factionHegemont","scro"),161,-72,200,42);
			bgItem.gameObject.name="scro";
			bgItem.setLocation(161,-72,0);
			// Clicking the page strip also advances to the next page, like the right arrow.
			bgItem.onClick=rightItemOnClick;
			bgItem.setDepth(1);
		}
		lblLeftTime = UICreate.createLabel(content, "label", 0, 0, 100, 30,20);
		lblLeftTime.name="lblLeftTime";
		lblLeftTime.pivot=UIWidget.Pivot.Center;
		lblLeftTime.transform.localPosition=new Vector3(489,-457,0);
		lblLeftTime.fontSize=34;
		lblLeftTime.color=Color.yellow;
		lblLeftTime.text = "";
		
		currentRoundLabel = UICreate.createLabel(content, "label", 0, 0, 100, 30,20);
		currentRoundLabel.depth=NGUITools.CalculateNextDepth(content);
		currentRoundLabel.name="currentRoundLabel";
		currentRoundLabel.text = LanUtil.getValue("104834");
		currentRoundLabel.transform.localPosition=new Vector3(138,-70,0);

		currentRoundLabel.depth=1;

		string index;
		// One label per anchor, indexed the same way; each starts with its slot number 1-10 until
		// setData writes a name.
		for(int i=0;i< 10;i++){
			index = (i+1).ToString();
			UILabel Label = UICreate.createLabel(content, "label", 0, 0, 100, 30,20);
			Label.depth=NGUITools.CalculateNextDepth(content);
			Label.name=LanUtil.StringProfile("label",index);
			Label.text =index;
			Label.alignment = NGUIText.Alignment.Center;
			Label.pivot = UIWidget.Pivot.Center;
			Label.color = new Color(0,255,0,255);
			Label.transform.localPosition=pos[i];
			Label.fontSize =20;
			labelArr.Add(Label);
			
		}

  		UICreate.createHyLabel(content,LanUtil.getValue(4),861,-61,onTipClick).fontSize=24;
		//进入霸业
		if(enterHegemonyBtn==null){
			enterHegemonyBtn = UICreate.createButton(this.gameObject,"button",0,0,154,56, 28);
			enterHegemonyBtn.setText(LanUtil.getValue("104818"));
			enterHegemonyBtn.setDepth(1);
			enterHegemonyBtn.gameObject.name="enterHegemonyBtn";
			enterHegemonyBtn.setSize(127, 50);
			enterHegemonyBtn.setLocation(869,-538,-10);
			enterHegemonyBtn.onClick=onEnterHegemonyBtnrClick;
			enterHegemonyBtn.effectStyle(UILabel.Effect.None,new Color(0.37647f,0.14117f,0,1));
		}
		
		// Flags 0-2 start red, 3-5 green and 6-8 blue, matching the group colors that setData
		// restores or greys.
		for(int i=0;i< 9;i++){
			UIAtlasSimpleBg bg2;
			if(i < 3){
				bg2=UICreate.createUIAtlasSimpleBg(content,UrlManager.ModuleAtlasPath("factionHegemont","red"),403,-278,48,60, 0f);
			}else if(i < 6){
				bg2=UICreate.createUIAtlasSimpleBg(content,UrlManager.ModuleAtlasPath("factionHegemont","green"),403,-278,48,60, 0f);
			}else{
				bg2=UICreate.createUIAtlasSimpleBg(content,UrlManager.ModuleAtlasPath("factionHegemont","blue"),403,-278,48,60, 0f);
			}
			bg2.setLocation(pos[i].x,pos[i].y+65,0);
			bg2.setDepth(1);
			flagArr.Add(bg2);
		}
		// Created with no image and then given the blue one; setData retints it with the winning
		// group's color.
		winFlag=UICreate.createUIAtlasSimpleBg(content,"",503,-263,48,60, 0f);
		winFlag.Url=UrlManager.ModuleAtlasPath("factionHegemont","blue");
		winFlag.setDepth(1);
		//default is reset to first page
		pageNow = 0;
		pageTotal = 1;
		rData();
	}
	
	/**开启霸主*/
	private void onEnterHegemonyBtnrClick(GameObject go){
		AppFacade.getInstance().SendNotification("sEnterHegemont");
	}
	
	
	private void onTipClick(GameObject go){
		IntroduceWindow.getInstance(FactionUtil.config["factionSalaryTips"].ToString(),-1).show();
	}

	/// <summary>
	/// True from show until destroy.
	/// </summary>
	public static bool checkShow = false;
	public override void show(){
		checkShow=true;
		base.show();	
	}
	
	/// <summary>
	/// Sets the remaining time and registers TimeCountDown on the default frame timer, which
	/// decrements it per tick.
	/// </summary>
	public void LeftTimeCountDown(int time){
		this.leftTime = time;
		FrameTimerManager.getTimer("default").add(1,0,TimeCountDown);
	}
	
	/// <summary>
	/// At zero or below the callback removes itself; the label is still formatted afterwards, so
	/// starting at 2 it shows 1, then 0, and stops.
	/// </summary>
	private void TimeCountDown(){
		leftTime--;
		if(leftTime <= 0){
			FrameTimerManager.getTimer("default").remove(TimeCountDown);
			lblLeftTime.text = "";
		}
		if(lblLeftTime != null)
		lblLeftTime.text = string.Format(LanUtil.getValue(110261), TimeTransform.getInstance().transSeconds5(this.leftTime));
	}

	/// <summary>
	/// Releases each widget, removes the module atlas resource and clears instance so getInstance
	/// creates a new window next time.
	/// </summary>
	public override void destroy(){

		enterHegemonyBtn.Clean();
		checkShow=false;
		if(titleLabel!=null){
			titleLabel.Clean();
			titleLabel=null;
		}
		bg.Unload();
		bg=null;
		leftItem.Clean();
		leftItem=null;
		rightItem.Clean();
		rightItem=null;
		if(flagArr!=null){
			for(int i=0;i<flagArr.Count;i++){
				UIAtlasSimpleBg item=flagArr[i];
				item.Clean();
				item=null;
			}
			
			flagArr.Clear();
			flagArr=null;
		}
		if(winFlag != null){
			winFlag.Clean();
			winFlag=null;
		}
		LoadManager.getInstance().removeResource(UrlManager.ModelPath("factionHegemont","uiatlas"));
		instance=null;
		base.destroy();
	}
	
	private void rData(){
		AppFacade.getInstance().SendNotification("sRankHegemont",pageNow);
	}
	
	private void leftItemOnClick(GameObject go){
		// pageNow is clamped so it never drops below 0.
		pageNow --;
		if(pageNow <= 0){
			pageNow = 0;
		}else{
			rData();
		}
	}
	private void rightItemOnClick(GameObject go){
		// The reply's war index overwrites pageNow in setData, so the shown page follows what the
		// server returns.
		pageNow ++;
		rData();
	}
	
	/// <summary>
	/// Fills the bracket from a RankMapVo: slot i takes allTeam[i].name and group k = i / 3 is
	/// judged by teamWinList[k], which must exist for k 0-2 (the proxy pads it to three). An entry
	/// of 0 means that group is undecided and its flag keeps the group color; otherwise a listed
	/// team is not greyed, unlisted ones are, and the listed team equal to vo.winner gives winFlag
	/// its group color.
	/// </summary>
	public void setData(RankMapVo vo){
		pageNow = vo.pageNow;
		currentRoundLabel.text =string.Format(LanUtil.getValue("104835") , pageNow);
		this.buttonState = vo.buttonState;
		// State 2 enables the enter button's effect.
		if(vo.buttonState==2){
			enterHegemonyBtn.setEffect(true);
		}
		winIndex=0;
		
		// Label 9 is the winner slot; the winner flag shows only when a winner name is set.
		labelArr[9].text = vo.winnerName;
		winFlag.gameObject.SetActive(vo.winnerName!="");
		// Only slots below allTeam.Count are filled; two war entries from the proxy give six
		// teams, so slots 6-8 keep their earlier text.
		for(int i=0;i<labelArr.Count;i++){
			
			if(i < vo.allTeam.Count){
				labelArr[i].text = vo.allTeam[i].name;
				// Blank names mark padded slots from the proxy, whose flags are hidden.
				flagArr[i].gameObject.SetActive(vo.allTeam[i].name!="");
				if(i < 3){
					if(vo.teamWinList[0]==0){
						flagArr[i].Url=UrlManager.ModuleAtlasPath("factionHegemont","red");
					}else{
						// Index 0 is excluded so an empty slot cannot match the 0 entries that
						// mark undecided groups in teamWinList.
						if(vo.teamWinList.IndexOf(vo.allTeam[i].index)>=0 && vo.allTeam[i].index!=0){
							if(vo.allTeam[i].index.Equals(vo.winner)){//这场晋级
								winFlag.Url=UrlManager.ModuleAtlasPath("factionHegemont","red");
							}
						}else{//战败
							setLoserToGrey(i);
						}
					}
					
				}else if(i < 6){
					if(vo.teamWinList[1]==0){
						flagArr[i].Url=UrlManager.ModuleAtlasPath("factionHegemont","green");
					}else{
						if(vo.teamWinList.IndexOf(vo.allTeam[i].index)>=0 && vo.allTeam[i].index!=0){
							flagArr[i].Url=UrlManager.ModuleAtlasPath("factionHegemont","green");
							
							if(vo.allTeam[i].index.Equals(vo.winner)){
								winFlag.Url=UrlManager.ModuleAtlasPath("factionHegemont","green");
							}
						}else{
							setLoserToGrey(i);
						}
					}
					
				}else{
					if(vo.teamWinList[2]==0){
						flagArr[i].Url=UrlManager.ModuleAtlasPath("factionHegemont","blue");
					}else{
						if(vo.teamWinList.IndexOf(vo.allTeam[i].index)>=0 && vo.allTeam[i].index!=0){
							flagArr[i].Url=UrlManager.ModuleAtlasPath("factionHegemont","blue");
							if(vo.allTeam[i].index.Equals(vo.winner)){
								winFlag.Url=UrlManager.ModuleAtlasPath("factionHegemont","blue");
							}
						}else{
							setLoserToGrey(i);
						}
					}
					
				}
			} 
		}
	}
	/// <summary>
	/// Greys both the flag and the name label of a beaten slot.
	/// </summary>
	private void setLoserToGrey(int index){
		flagArr[index].Url=UrlManager.ModuleAtlasPath("factionHegemont","gray");
		labelArr[index].color=Color.grey;
	}
	/// <summary>
	/// Linear search by faction index; returns the first match's name, or an empty string if none
	/// matches.
	/// </summary>
	private string getFactionNameById(long id,List<FactionVo> allTeam){
		string factionName="";
		int allLen=allTeam.Count;
		for(int j=0;j<allLen;j++){
			FactionVo temp = allTeam[j];
			if(temp.index==id){
				factionName = temp.name;
				break;
			}
		}
		return factionName;
	}
	/// <summary>
	/// Lazily creates a named GameObject carrying this window; the same instance is returned until
	/// destroy clears it.
	/// </summary>
	public static FactionHegemontRankWindow getInstance(){
		
		if(instance==null){
			GameObject window = new GameObject();
			instance = window.AddComponent<FactionHegemontRankWindow>();
			window.name="FactionHegemontRankWindow";
		}
		
		return instance;
	}
}
