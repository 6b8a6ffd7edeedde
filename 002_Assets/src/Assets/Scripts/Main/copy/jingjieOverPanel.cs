/*
 * Loads the equippart module atlas and builds the panel only in the load callback, because the
 * reward icon sprite is taken from that atlas. jingjieInit must run before Start. The panel shows
 * a heading, the elapsed time, an effect, a caption, and an icon and title picked from
 * data["texture"] and data["uititle"] by the player's career.
 */
using UnityEngine;
using System.Collections.Generic;
using AssemblyCSharp;

public class jingjieOverPanel : MonoBehaviour {

	private GameObject Parent;
	private Dictionary<string,object> data;
	private UIAtlas atlas;
	private int passTime;
	
	private List<string> goodsID = new List<string>();
	private UIAtlas equipAtlas;
	
	public void jingjieInit(GameObject p,Dictionary<string,object> data,UIAtlas atlas,int pTime){
		this.Parent=p;
		this.data=data;
		this.atlas = atlas;
		passTime = pTime;
	}
	
	private void Start ()
	{		
		// Any "?" is stripped from the atlas path before loading; nothing is drawn until loadAtlas
		// runs.
		AssemblyCSharp.LoadManager.getInstance().LoadModuleResource(UrlManager.ModuleAtlasPath("equippart","").Replace("?",""), new LoadRequest.DownCompleteDelegate(loadAtlas), null, null, null, 2);
	}
	
	private void loadAtlas(LoadParam param)
	{
		// The atlas must be stored before initUI, which uses it for the career icon sprite.
		equipAtlas=param.uiatlas;
		initUI ();
	}
	
	private void initUI()
	{
		SimpleBg bg = UICreate.createSimpleBg(Parent.gameObject, UrlManager.GetImagesPath("bg/bgjs_win.png"), 0, 0, 1000, 380);
		bg.depth = 0;
		UIEffect effect = UICreate.createEffect (bg.gameObject, UrlManager.ModelPath("GUI_shengli", "effects/mainUI"), 0, 0, -300, loadfish, true);

		UILabel name = UICreate.createLabelType(Parent.gameObject, LanUtil.getValue(181006)+data["name"], 101, 0, 0,1, 1, 20);
		name.fontSize = 24;
		name.transform.localPosition = new Vector3(0, 65, -250); 

		UILabel label = UICreate.createLabelType (Parent.gameObject, "[b4c8d2]"+LanUtil.getValue(181007)+"[-][00be00]"+DateUtil.MsToStr(passTime,true)+"[-]", 101, 0, 0, 1, 1, 20);
		label.fontSize = 22;
		label.pivot = UIWidget.Pivot.TopLeft;
		label.transform.localPosition = new Vector3(-115, -5, -250);

		UIEffect jjicon = UICreate.createEffect(Parent, UrlManager.ModelPath("GUI_JJjiesuan", "effects/mainUI"), 82, -49, 200, null, true);
		// Both lists are read with as, so a key holding some other type gives null here.
		List<System.Object> textures = data ["texture"] as List<System.Object>;
		List<System.Object> titles   = data [ "uititle"] as List<System.Object>;

		UILabel label2 = UICreate.createLabelType (Parent.gameObject, "[b4c8d2]"+LanUtil.getValue(181008)+"[-]", 101, 0, 0, 1, 1, 20);
		label2.fontSize = 22;
		label2.pivot = UIWidget.Pivot.TopLeft;
		label2.transform.localPosition = new Vector3(-115, -55, -250);

		// career is used as a 1-based index: career 1 reads textures[0] and career 2 reads
		// textures[1], so the list needs an entry for every career.
		UISprite icon = UICreate.createUISprite (Parent.gameObject, textures[PlayerData.getInstance().data.career-1].ToString(), 52, -101, null, equipAtlas);
		icon.depth = 1;
		icon.SetDimensions (100, 100);
		icon.transform.localPosition = new Vector3 (52, -101, -250);


		UILabel label3 = null;
		// The title uses the same career-1 index, so uititle entries must follow the same order as
		// texture entries.
		label3 = UICreate.createLabelType (Parent.gameObject, titles[PlayerData.getInstance().data.career-1].ToString(), 140024, 156, -139, 1, 1, 20);
		label3.depth = 2;
		label3.pivot = UIWidget.Pivot.Center;
		label3.fontSize = 24;
	}
	
	private void loadfish(GameObject go){
		EffectUtil.SetRenderQueue (go.transform, 3590);
	}
	
	void Update() {
		
	}
}
