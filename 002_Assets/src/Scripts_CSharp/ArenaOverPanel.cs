/*
 * Builds the arena settlement view under a parent object. expInit stores the parent, the config
 * dictionary, the atlas and the server win result, then immediately calls initUI. initUI picks the
 * win or lose art from the result code and creates labels for the title, the pass time and the
 * rewards. On an arena map it shows score, experience and a kill bonus line; elsewhere it shows
 * the first reward item's count next to a money icon. onNext and onExit are public click handlers
 * that only send facade notifications.
 */
using UnityEngine;
using System.Collections.Generic;
using AssemblyCSharp;
//竞技场的结算panel
public class ArenaOverPanel : MonoBehaviour
{
	private GameObject Parent;
	private Dictionary<string, object> data;
	private UIAtlas atlas;
	private msg.CopyWinResult winResult;
	private List<string> goodsID = new List<string>();
	
	/// <summary>
	/// All fields must be set before initUI runs, because it reads Parent, data["name"] and
	/// winResult while building widgets.
	/// </summary>
	public void expInit(GameObject p, Dictionary<string, object> data, UIAtlas atlas,msg.CopyWinResult winResult)
	{
		this.Parent = p;
		this.data = data;
		this.atlas = atlas;
		this.winResult=winResult;
		initUI();
	}

	private void initUI()
	{
		string iconPath="";
		//透明背景
		iconPath = isWin() ? "bg/bgjs_win.png" : "bg/bgjs_lose.png";
		SimpleBg bg = UICreate.createSimpleBg(Parent.gameObject, UrlManager.GetImagesPath(iconPath),0, 0,1000,380);
		bg.depth = 0;
		
		//胜利字样前方的特效  
		if(isWin())
		{
			UIEffect fish=UICreate.createEffect(bg.gameObject,UrlManager.ModelPath("GUI_shengli","effects/mainUI"), 0, 0, -300, loadfish);
		}
		//副本判定字样
		UILabel title = UICreate.createLabelType(Parent.gameObject, LanUtil.getValue(181006)+data["name"], 101, 0, 0);
		title.fontSize = 24;
		title.transform.localPosition = new Vector3(0f, 65f, -250);
		
		UILabel tempLabel;
		//通关时间
		tempLabel= UICreate.createLabelType(Parent.gameObject, "[b4c8d2]"+LanUtil.getValue(181007)+"[-][00be00]"+DateUtil.MsToStr(winResult.passTime,true)+"[-]", 101, 0, 0, 1, 1, 22);
		tempLabel.pivot=UIWidget.Pivot.TopLeft;
		tempLabel.transform.localPosition = new Vector3(-115, -5f, -250);
		//金钱奖励
		if(FuBenUtil.isArenaMap())
		{
			UILabel label2= UICreate.createLabelType(Parent.gameObject, "", 101, 0, 0, 1, 1, 22);
			label2.pivot=UIWidget.Pivot.TopLeft;
			label2.transform.localPosition = new Vector3(-115, -55f, -250);
			
			
			UILabel label3= UICreate.createLabelType(Parent.gameObject, "", 101, 0, 0, 1, 1, 22);
			label3.pivot=UIWidget.Pivot.TopLeft;
			label3.transform.localPosition = new Vector3(-115, -105f, -250);
			
			UILabel label4= UICreate.createLabelType(Parent.gameObject, "", 101, 0, 0, 1, 1, 22);
			label4.pivot=UIWidget.Pivot.Center;
			label4.transform.localPosition = new Vector3(0, -150, -250);

			// On a win each line appends the bonus in parentheses, e.g. score 120 with extraScore
			// 30 reads 120(+30); a loss shows the base value only.
			if(isWin())
			{
				label2.text= "[b4c8d2]"+LanUtil.getValue(LanUtil.getValue(310457))+"[-][00be00]"+winResult.score+"[41ff00](+"+winResult.extraScore+")[-]";
			
				label3.text= "[b4c8d2]"+LanUtil.getValue(LanUtil.getValue(310458))+"[-][00be00]"+NumberUtil.FormatCount((long)winResult.exp)+"[41ff00](+"+NumberUtil.FormatCount((long)winResult.extraExp)+")[-]";

				label4.text=LanUtil.getValue(104117);

				// expAddPer is a percentage where 100 means no bonus, so the shown bonus is the
				// excess: 130 gives 30. Values of 100 or below show a fixed message instead.
				if(winResult.expAddPer>100)
				{
					label4.text= string.Format(LanUtil.getValue(241022),winResult.kill,winResult.expAddPer-100);
					
				}else
				{
					label4.text= LanUtil.getValue(104118);
				}
			}
			else
			{
				label2.text= "[b4c8d2]"+LanUtil.getValue(LanUtil.getValue(310457))+"[-][00be00]"+winResult.score+"[-]";
				
				label3.text= "[b4c8d2]"+LanUtil.getValue(LanUtil.getValue(310458))+"[-][00be00]"+NumberUtil.FormatCount((long)winResult.exp)+"[-]";
				
				label4.text=LanUtil.getValue(104117);
			}

			
		}else
		{
			// Only the first entry of itemList is read, and its count is shown as the money
			// reward.
			UILabel label1 = UICreate.createLabelType(Parent.gameObject,  LanUtil.getValue(181008)+"       [ffe600]"+winResult.itemList[0].count+"[-]", 107, 0, 0, 1, 1, 24);
			label1.pivot=UIWidget.Pivot.TopLeft;
			label1.transform.localPosition = new Vector3(-35f, 30f, -250);
			
			UISprite sp=UICreate.createUISprite(Parent.gameObject,"money_0",100,20,null,null);
			sp.depth=2;
		}
		
	}

	//播放胜利特效时的回调函数
	private void loadfish(GameObject go)
	{
		EffectUtil.SetRenderQueue(go.transform,3590);
	}

	//检测是否胜利
	private bool isWin()
	{
		// A result code of 0 counts as a win; any other value selects the lose background and
		// skips the victory effect.
		return winResult.result==0;
	}
	//进入下一关 
	public void onNext(GameObject go)
	{
		AppFacade.getInstance().SendNotification("sExchallengeFuben", new List<int>{3020000,3020001});
	}
	//退出副本
	public void onExit(GameObject go)
	{
		AppFacade.getInstance().SendNotification("menuOpen",new ModuleParam("ArenaPKWindow"));

		AppFacade.getInstance().SendNotification("sFubenExit");
	}
}
