/*
 * A flippable reward card: a clickable card back that spins around its Y axis frame by frame when
 * chosen, switching to its face sprite and revealing the item icon partway through. While any card
 * exists, PackConfig.CELL_MAX_COUNTS is raised to 999999. A static counter shared by all cards
 * saves the real limit at the first Start and restores it when the last card is destroyed.
 */
using System;
using UnityEngine;
using AssemblyCSharp;
/// <summary>
/// 玩法的抽奖的牌子
/// </summary>
public class PlayCard : MonoBehaviour
{
	public UIEventListener.VoidDelegate onClick;
	
	private UIAtlas atlas;
	private UISprite card;
	
	private ToolImage tool;
	private UISprite doubleAward;
	private string spriteName = "card2";//翻开的spritename
	private int vipMultiple = 0;
	private int i=0;
	int CELL_MAX_COUNTS;
	/// <summary>
	/// Number of live cards that have raised the limit; savedCellMaxCounts holds the limit read by
	/// the first of them.
	/// </summary>
	private static int raisedCount = 0;
	private static int savedCellMaxCounts;
	/// <summary>
	/// Per-instance flag so OnDestroy decrements the shared counter only once.
	/// </summary>
	private bool raisedLimit = false;
	
	void Start ()
	{
		AssemblyCSharp.LoadManager.getInstance ().LoadModuleResource (
			UrlManager.ModuleAtlasPath ("fubenAtlas", "").Replace ("?", ""), initUI);		
		
		if (raisedCount++ == 0)
			savedCellMaxCounts = PackConfig.CELL_MAX_COUNTS;
		raisedLimit = true;
		CELL_MAX_COUNTS=savedCellMaxCounts;
		PackConfig.CELL_MAX_COUNTS=999999;
	}
	
	
	private  void initUI (LoadParam param)
	{
		atlas = param.uiatlas;
		card = UICreate.createUISprite (this.gameObject, "card1", 0, 0, onClick0, atlas);
		card.depth = 1;
		
		
		tool = UICreate.create<ToolImage> (this.gameObject, 0, 0, 0);
		
	
		tool.setPackImageDepth (2);
		tool.scale = 1.3f;
		tool.isBgImageShow = false;
		tool.gameObject.SetActive (false);
		tool.setSize (70, 70);
		tool.setLocation (-2, 0, 0);
	}
	/// <summary>
	/// play schedules the spin and the sprite name changes before its first tick, so a clicked card
	/// reveals the selected face; cards flipped through play alone keep card2.
	/// </summary>
	private void onClick0 (GameObject g)
	{
		play ();
		onClick (this.gameObject);
		spriteName = "selecct_card2";
	}
	
	public void setSelected ()
	{
		onClick0 (this.gameObject);
	}
	
	
	public void play ()
	{
		if (card != null) {
			
			UIEventListener.Get (card.gameObject).onClick = null;
			
			FrameTimerManager.getInstance ().add (1, 0, playCard);
		}
	
	}
	
	public void setEnable ()
	{
		UIEventListener.Get (card.gameObject).onClick = null;
	}
	
	/// <summary>
	/// Ids 101, 102, 0 and 2 are rewritten on the passed item itself. Only ids still below 10
	/// afterwards load a numbered toolIcon sprite; the rest build a ToolVO that carries the item's
	/// bind flag.
	/// </summary>
	public void setTool (Proto.ProtoItem item, int vip_multiple)
	{
		vipMultiple = vip_multiple;
		
		if (item.id == 101)
			item.id = 207000006;
		if (item.id == 102)
			item.id = 207000003;
		if (item.id == 0)
			item.id = 207000001;
		if (item.id == 2)
			item.id = 207000004;
		if (item.id < 10) {
			
			tool.Url = UrlManager.ModuleAtlasPath ("toolIcon", item.id.ToString());
			
		} else {
			ToolVO tvo = new ToolVO ();
			tvo = MoreUtil.PackVo (item.id.ToString ());
			tvo.bind = item.bind;
			tool.Value = tvo;
		}
		tool.counts = item.amount;
		AudioManager.play ("script_award");
		
	}
	
	
	/// <summary>
	/// Each tick adds 8 degrees. At 88 the card is edge-on, so the face and icon appear and i jumps
	/// to 270, skipping the back-facing half: 0 to 88, then 278 to 358, then stop at 366. A chosen
	/// card with vip multiple 1 then gets a double-award badge.
	/// </summary>
	private void playCard ()
	{
		if (i > 360||transform==null) {
			if(spriteName!="card2"&&vipMultiple==1) {
				//须先播完PlayCard动画;

				doubleAward=UICreate.createUISprite(this.gameObject,"double_award",0,70,null,this.atlas);
				doubleAward.enabled=false;
				doubleAward.depth=3;
				FrameTimerManager.getTimer ("default").add (2, 1, AwardDouble);
			}

			atlas = null;
			
			FrameTimerManager.getInstance ().remove (playCard);
			tool.transform.Find ("lock").transform.localRotation = new Quaternion (0, 0, 0, 0);
		} else {
			transform.transform.localEulerAngles = new Vector3 (0, i);
				
			if (i == 88) {
				card.spriteName = spriteName;

				tool.gameObject.SetActive (true);
				i = 270;
			}
			i += 8;
			
		}
	}
	
	/// <summary>
	/// Removes the badge and doubles the shown count.
	/// </summary>
	private void AwardDouble()
	{
		if(doubleAward!=null){
			Destroy(doubleAward.gameObject);
			doubleAward=null;
		}
		
		tool.counts*=2;
	}
	
	/// <summary>
	/// Restores the real limit only when the last live card is destroyed.
	/// </summary>
	void OnDestroy()
	{
		if (raisedLimit) {
			raisedLimit = false;
			if (--raisedCount == 0)
				PackConfig.CELL_MAX_COUNTS=CELL_MAX_COUNTS;
		}
		FrameTimerManager.getInstance ().remove (playCard);
	}
}
