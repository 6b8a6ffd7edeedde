/*
 * Builds an experience result panel with a background, an effect, a heading, the elapsed time, the
 * kill count and the gained experience. The last three are left-pivot labels in a column at x
 * -115. When expAddPer times 100, truncated, is positive, it adds a bonus block on the right with
 * a title sprite, an image and a percent label. expInit must run before Start.
 */
using UnityEngine;
using System.Collections.Generic;
using AssemblyCSharp;
using msg;

public class expOverPanel:MonoBehaviour 
{

	private GameObject Parent;
	private Dictionary<string,object> data;
	private UIAtlas atlas;
	private int passTime;
	private int kill;
	private double exp;
	private float expAddPer;
	
	private List<string> goodsID = new List<string>();
	
	public void expInit(GameObject p,Dictionary<string,object> data,UIAtlas atlas,int pTime,int kill,double exp,float expAddPer){
		this.Parent=p;
		this.data=data;
		this.atlas = atlas;
		passTime = pTime;
		this.kill = kill;//击杀
		this.exp = exp;         
		this.expAddPer = expAddPer;
	}

	private void Start ()
	{
		SimpleBg bg = UICreate.createSimpleBg(Parent.gameObject, UrlManager.GetImagesPath("bg/bgjs_win.png"), 0, 0, 1000, 380);

		bg.depth = 0;
		
		UIEffect effect = UICreate.createEffect (bg.gameObject, UrlManager.ModelPath("GUI_shengli", "effects/mainUI"), 0, 0, -300, loadfish, true);

		UILabel name = UICreate.createLabelType(Parent.gameObject, LanUtil.getValue(181006)+data["name"], 101, 0, 0,1, 1, 20);
		name.fontSize = 24;
		name.transform.localPosition = new Vector3(0, 65, -250); 

		UILabel label = UICreate.createLabelType (Parent.gameObject, "[b4c8d2]"+LanUtil.getValue(181007)+"[-][00be00]"+DateUtil.MsToStr(passTime,true)+"[-]", 101, 0, 0, 1, 1, 20);
		label.fontSize = 24;
		label.pivot = UIWidget.Pivot.Left; 
		label.transform.localPosition = new Vector3(-115, -5, -250);

		
		UILabel label1 = UICreate.createLabelType (Parent.gameObject, "[b4c8d2]"+LanUtil.getValue(181132)+"[-][00be00]"+kill+"[-]", 101, 0, 0, 1, 1, 20);
		label1.fontSize = 24;
		label1.pivot = UIWidget.Pivot.Left;
		label1.transform.localPosition = new Vector3(-115, -55, -250);

		// exp is a double and is cast to long before formatting, so any fraction is dropped.
		UILabel label2 = UICreate.createLabelType (Parent.gameObject, "[b4c8d2]"+LanUtil.getValue(181133)+"[-][00be00]"+NumberUtil.FormatCount((long)exp)+"[-]", 101, 0, 0, 1, 1, 20);
		label2.fontSize = 24;
		label2.pivot = UIWidget.Pivot.Left;
		label2.transform.localPosition = new Vector3(-115, -105, -250);

		// The arrow's x is computed from the label's width so that it follows the experience text:
		// a label 200 wide puts it at -100 + 200 = 100.
		UICreate.createUISprite(Parent.gameObject,"up_arrow",-100+label2.width,-105).depth=1;

		// Turns the fraction into a whole percent by truncation: 0.155 gives 15, and anything
		// below 0.01 gives 0, which skips the bonus block.
		int a = (int)(expAddPer * 100);
		if (a > 0) {
			UISprite title = UICreate.createUISprite (Parent.gameObject, "xinjl", 338, 26, null, atlas);
			title.depth = 2;
			title.transform.localPosition = new Vector3(338, 26, -250); 
			
			// The final position, including z -250, comes from the localPosition assignment a few
			// lines below.
			Image biao=UICreate.createImage(Parent.gameObject,UrlManager.GetImagesPath("bg/fuying.png"), 336, 22-44, 276, 276);
			biao.setEnable(false,false);
			biao.setDepth(1);
			biao.transform.localPosition = new Vector3 (336, 22, -250);
			
			UILabel label3 = UICreate.createLabelType (Parent.gameObject, LanUtil.getValue(181134)+a+"%", 108, 0, 0, 1, 1, 20);
			label3.fontSize = 26;
			label3.pivot = UIWidget.Pivot.TopLeft; 
			label3.transform.localPosition = new Vector3(305-340, 10+60, -250);

			
			// As with the first arrow, x comes from label3's width so the arrow trails the percent
			// text; the localPosition below sets the same x and y with z -250.
			UISprite up_arrow=UICreate.createUISprite(Parent.gameObject,"up_arrow",81-100+label3.width,-97);
			up_arrow.depth=1;
			up_arrow.transform.localPosition = new Vector3(81-100+label3.width, -97, -250);
		}
	}

	private void loadfish(GameObject go){
		EffectUtil.SetRenderQueue (go.transform, 3590);
	}


	private void loadAtlas (LoadParam param)
	{
	}

	void Update() {

	}
}
