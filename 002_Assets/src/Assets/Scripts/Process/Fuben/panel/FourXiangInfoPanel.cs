/*
 * Shows the on-screen status box for the four-symbol (四象) instance: the scene name, revive count,
 * remaining monsters, a countdown and four totem icons. The atlas loads asynchronously, so setData
 * can arrive before or after the UI exists; the data is stored and replayed from initUI. A
 * TimeManager tick drives onFresh, which decrements the remaining count, formats it as
 * minutes:seconds and pushes the fraction left to FubenStarPanel. If the atlas texture goes
 * missing, the panel borrows FubenStarPanel's atlas or shrinks itself to hide. Clicking an icon
 * opens FourXiangPanel, which receives this panel's icon list.
 */
using UnityEngine;
using System.Collections.Generic;
using Proto;
using AssemblyCSharp;


/// <summary>
/// 四象副本信息面板
/// </summary>
public class FourXiangInfoPanel : MonoBehaviour
{
	private const int ICON_NUM = 4;
	/// <summary>
	/// Assigned in the constructor, so other code reaches the most recently constructed panel
	/// through it.
	/// </summary>
	public static FourXiangInfoPanel instance;
	private UISprite bg;
	private UILabel lblName;
	private UILabel lblRevive;
	private UILabel lblLeftTime;
	private NumberImage imgNum;
	private UISprite[] iconList;
	private UIAtlas atlas;
	
	private Proto50400903 data;
	
	//副本剩余时间
	private int leftCount;
	/// <summary>
	/// Starts at 1 so the countdown ratio has a non-zero divisor until setData supplies total_sec.
	/// </summary>
	private int total = 1;
	
	private List<Vector2> points = new List<Vector2> (){new Vector2 (1581, 2058),new Vector2 (1826, 1423),
		new Vector2 (2845, 1147),new Vector2 (4043, 1510)};
	
	public FourXiangInfoPanel ()
	{
		instance = this;
	}
	
	// Use this for initialization
	void Start ()
	{
		// initUI runs only after the atlas has loaded, so every UI field stays null until then.
		LoadManager.getInstance ().LoadModuleResource (UrlManager.ModuleAtlasPath("fubenAtlas", "").Replace ("?", ""),initUI );
	}
	
	//初始化背景
	void initBg(){
		bg = UICreate.createUISprite (gameObject, "fuben_titile_bg", -5, 40, null, atlas);
		bg.SetDimensions(210f, 276f, 1f);
		bg.depth = -1;
		
		(UICreate.createUISprite (gameObject, "titleBg4", 0, 153)).SetDimensions(200,30);
		
		UICreate.createUISprite (gameObject, "seporate", 0, -44, null, atlas);
		
		iconList = new UISprite[ICON_NUM];
		
		for(int i=0; i<ICON_NUM; i++){
			// Icons sit at x = -65, -19, 27 and 73. They start grey and hidden, and each is named
			// by its index.
			iconList[i] = UICreate.createUISprite (gameObject, "fourxiang_icon" + (i + 1), -65 + i * 46, -89, onClick, atlas);
			iconList[i].depth = 1;
			iconList[i].color = new Color (144 / 255f, 144 / 255f, 144 / 255f);
			iconList[i].name = i.ToString();
			
			iconList[i].gameObject.SetActive(false);
		}
	}
	
	void initUI (LoadParam param)
	{
		atlas = param.uiatlas;
		initBg();
		
		gameObject.AddComponent<UIPanel>().depth = 10;
		
		lblName = UICreate.createLabel (gameObject, "", 0, 0, 100, 30);
		lblName.pivot = UIWidget.Pivot.Center;
		lblName.transform.localPosition = new Vector3 (0, 153, 0);
		lblName.text = JsonUtil.getString(ConfigManager.getInstance().getMiniJson("scene"), PlayerData.getInstance().data.sceneId+".name");
		lblRevive = UICreate.createLabel (gameObject, LanUtil.getValue("102302"), -81, 51, 100, 30);
		lblRevive.color = new Color (49 / 255f, 221 / 255f, 101 / 255f);
		lblLeftTime = UICreate.createLabel (gameObject, LanUtil.getValue("102303"), -81, 79, 100, 30);
		lblLeftTime.color = new Color (49 / 255f, 221 / 255f, 101 / 255f);
		UILabel l = UICreate.createLabel (gameObject, LanUtil.getValue("102304"), -80, 20, 100, 30);
		l.color = new Color (255 / 255f, 253 / 255f, 74 / 255f);
		
		imgNum = UICreate.create<NumberImage>(gameObject, 0, -16, 0);
		imgNum.prefix = "a";
		
		// Replays data that setData received before the UI was built.
		if(data!=null)
			setData (data);
	}
	
	public void setData (Proto50400903 data)
	{
		this.data = data;
		leftCount = data.left_sec;
		total = data.total_sec;
		// Registers the countdown tick only when time is left.
		if (leftCount > 0) TimeManager.add (onFresh);
		// lblRevive is null until initUI runs; in that case the data is only stored and shown
		// later.
		if(lblRevive!=null)
		{
			lblRevive.text = LanUtil.getValue("102302") + string.Format ("{0}/{1}", data.left_relive, data.total_relive);
			imgNum.setNum (data.left_monster, "");
		}
	}
	
	// 刷新复活次数
	public void updateReveive(Proto80400903 data)
	{
		FuBenUtil.left_relive = data.left_relive;
		lblRevive.text = LanUtil.getValue("102302") + string.Format ("{0}/{1}", data.left_relive, data.total_relive);
	}
	
	// 刷新怪物数量
	public void updateMonster(Proto80400902 data)
	{
		if(imgNum!=null)
			imgNum.setNum (data.left_monster, "");
	}
	
	
	void onClick(GameObject g){
		AudioUtil.playClickBtnSound();
		// iconList is handed over before show, because FourXiangPanel copies the icons' colours
		// when its own atlas loads.
		FourXiangPanel panel = UICreate.create<FourXiangPanel> (GameObject.Find("mainUI"), 0, 0, 0);
		panel.iconList = iconList;
		panel.show ();
	}
	
	// 四象阵 图腾
	public void UpdatePuppet(int index)
	{
		// index must be 0 to 3. Enabling the collider and whitening the icon marks that totem as
		// active.
		iconList[index].gameObject.collider.enabled = true;
		iconList[index].color = Color.white;
	}
	
	public void stopTimer(){
		HookControl.Instance.Stop ();
		TimeManager.remove (onFresh);
		// Polls checkAtlas every 0.5 s, starting after 1 s, until an atlas can be borrowed;
		// CancelInvoke then ends the polling.
		InvokeRepeating("checkAtlas",1.0f,0.5f);
	}
	
	/// <summary>
	/// 用于解决当换地图的时候会出现闪烁的问题，在boss时，如果没有副本资源，就会发生该问题
	/// </summary>
	private void checkAtlas()
	{
		if (null != FubenStarPanel.instance && null != bg && (null == bg.atlas || null == bg.atlas.texture))
		{
			transform.localScale = Vector3.one;
			bg.atlas = FubenStarPanel.instance.atlas;
			CancelInvoke ();
		}
		else
		{
			// Without a usable atlas the panel is scaled to 0.01 instead of being shown with
			// missing textures.
			if (bg != null && (null != bg.atlas && null != bg.atlas.texture))
				transform.localScale = Vector3.one;
			else
				transform.localScale = Vector3.one * 0.01f;
		}
	}
	
	public void startTimer(){
		if (leftCount > 0) TimeManager.add (onFresh);
	}
	
	void onFresh ()
	{
		// While FubenCountDownPanel2 exists, or before bg is built, ticks are skipped entirely, so
		// the countdown does not advance.
		if (FubenCountDownPanel2.instance != null || bg == null) 
			return;
		
		if (bg.atlas == null || bg.atlas.texture == null) {
			if (null != FubenStarPanel.instance) {
				bg.atlas = FubenStarPanel.instance.atlas;
				transform.localScale = Vector3.one;
				
				for (int i = 0; i < ICON_NUM; i++) {
					if (null == bg.atlas) 
						break;
					// Rebuilds all four icons from the borrowed atlas, leaving them visible and
					// grey.
					iconList [i] = UICreate.createUISprite (gameObject, "fourxiang_icon" + (i + 1), -65 + i * 46, -89, onClick, bg.atlas);
					iconList [i].depth = 1;
					iconList [i].color = new Color (144 / 255f, 144 / 255f, 144 / 255f);
					iconList [i].name = i.ToString ();
				}
			}
		}
		
		leftCount--;
		if(lblLeftTime == null) return;
		// Pads seconds to two digits; for example leftCount 125 becomes 124 and shows 2:04, since
		// 124/60 = 2 and 124%60 = 4.
		if(leftCount%60<10)
			lblLeftTime.text = LanUtil.getValue("102303") + string.Format ("{0}:{1}", leftCount/60, "0"+leftCount%60);
		else
			lblLeftTime.text = LanUtil.getValue("102303") + string.Format ("{0}:{1}", leftCount/60, leftCount%60);
		
		// At zero the tick unregisters itself, so the display stops at 0:00.
		if(leftCount <= 0) TimeManager.remove (onFresh);
		if (FubenStarPanel.instance != null)
			FubenStarPanel.instance.setValue (leftCount / ((float)total));
	}
	
	void OnDestroy () 
	{
		// Unregisters the tick so TimeManager does not call into a destroyed object.
		TimeManager.remove (onFresh);
		if(atlas != null) Resources.UnloadAsset(atlas.texture);
		LoadManager.getInstance ().removeResource(UrlManager.ModelPath ("fubenAtlas", "uiatlas"));
	}
	
}
