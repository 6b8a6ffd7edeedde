/*
 * Builds the PK settlement view for a duel against another player. expInit only stores the parent,
 * the config and the per-copy values. The widgets are built later in Unity's Start, which reads
 * the old and new rank, the win flag, the opponent's name and the reward list from the
 * GameCopyManager singleton. A rank change plays the victory effect and adds an up arrow, while an
 * unchanged rank replaces the rank text. Each reward item becomes a ToolImage placed in a row.
 */
using UnityEngine;
using System.Collections.Generic;

using AssemblyCSharp;
//竞技场PK的结算panel
public class ArenaPKOverPanel : MonoBehaviour
{
	private GameObject Parent;
	private Dictionary<string, object> data;
	private UIAtlas atlas;
	
	//检测副本中基础变量
	private int passTime;
	private int kill;
	private double exp;
	private float expAddPer;
	private List<string> goodsID = new List<string>();
	private UILabel _lblMyName;
	private UILabel _lblOtherName;
	
	/// <summary>
	/// Must run before Start, since Start parents every widget under Parent and has no other way to
	/// get it.
	/// </summary>
	public void expInit(GameObject p, Dictionary<string, object> data, UIAtlas atlas, int pTime, int kill, double exp, float expAddPer)
	{
		this.Parent = p;
		this.data = data;
		this.atlas = atlas;

		this.passTime = pTime;
		this.kill = kill;
		this.exp = exp;
		this.expAddPer = expAddPer;
	}

	void Start()
	{
		var oldRank = GameCopyManager.getInstance().oldRank;
		var newRank = GameCopyManager.getInstance().getCommonPKOverResultScore();
		string bgUrl = "bg/bgjs_win.png";
		if(!GameCopyManager.getInstance().isCommonPKWin())
			bgUrl = "bg/bgjs_lose.png";
		//透明背景
		SimpleBg bg = UICreate.createSimpleBg(Parent.gameObject, UrlManager.GetImagesPath(bgUrl),0, 0,1000,380);
		bg.depth = 0;
		
		//胜利字样前方的特效  
		if(oldRank != newRank)
		{
			UIEffect fish=UICreate.createEffect(bg.gameObject,UrlManager.ModelPath("GUI_shengli","effects/mainUI"), 0, 0, -300, loadfish);
		}

		UICreate.createLabelType(Parent.gameObject, "VS", 101, 0, 65, 1, 1, 26);
		_lblMyName = UICreate.createLabelType(Parent.gameObject, PlayerData.getInstance().data.nickname, 101, 0, 0, 1, 1, 26);
		_lblMyName.pivot = UIWidget.Pivot.Right;
		_lblMyName.transform.localPosition = new Vector3(-50f, 65f);
		_lblOtherName = UICreate.createLabelType(Parent.gameObject, GameCopyManager.getInstance().getBasePKTargetName(), 101, 0, 0, 1, 1, 26);
		_lblOtherName.pivot = UIWidget.Pivot.Left;
		_lblOtherName.transform.localPosition = new Vector3(50f, 65f);

		//副本判定字样
		UILabel titleScore = UICreate.createLabelType(Parent.gameObject, string.Format(LanUtil.getValue(181160), newRank), 139, 0, 0, 1, 1, 26);
		titleScore.pivot = UIWidget.Pivot.TopLeft;
		titleScore.transform.localPosition = new Vector3(-100,10f,0f);
		//箭头
		if(oldRank != newRank)
		{
			// The arrow is a child of the rank label and sits 20 units past its right edge, so it
			// follows the label's width.
			UISprite arrow = UICreate.createUISprite(titleScore.gameObject, "icona_up", titleScore.width+20, -10, null, null);
			arrow.depth = 1;
			arrow.SetDimensions(35,38);
		}
		// When the rank did not change, the formatted rank text is overwritten by a fixed
		// localized message and neither the effect nor the arrow is shown.
		if(oldRank == newRank)
		{
			titleScore.text = LanUtil.getValue(181161);
		}

		//战利品
		UILabel titleItem = UICreate.createLabelType(Parent.gameObject, LanUtil.getValue(181162), 139, 0, 0, 1, 1, 26);
		titleItem.pivot = UIWidget.Pivot.TopLeft;
		titleItem.transform.localPosition = new Vector3(-100,-40f,0f);

		var itemList = GameCopyManager.getInstance().getCommonPKOverResultItemList();
		// Items are laid out left to right 90 units apart starting at x = 30, so the first three
		// sit at 30, 120 and 210.
		for(int i = 0; i < itemList.Count; i++)
		{
			createItem(Parent.gameObject, itemList[i].itemId.ToString(), 30+ 90*i, -80f, itemList[i].count);
		}
	}

	//生成道具
	private void createItem(GameObject parent, string id, float x, float y, long count)
	{
		// Creates the item cell at the origin, fills it from the item id and then moves it; the
		// cell's name is set to the id string.
		ToolImage packImage = UICreate.create<ToolImage>(parent, 0,0,0);
		packImage.Value = MoreUtil.PackVo (id);
		packImage.cellType = PackConfig.cellClickType.DEFAULT;
		packImage.setPackImageDepth(6);
		packImage.setLocation(x, y, 0);
		packImage.setDepth(6);
		packImage.counts = count;
		packImage.name = id;
	}

	//播放胜利特效时的回调函数
	private void loadfish(GameObject go)
	{
		EffectUtil.SetRenderQueue(go.transform,3590);
	}

	void loadAtlas(LoadParam param)
	{
	}
	
	private void Update()
	{
	}
}
