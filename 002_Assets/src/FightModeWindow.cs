/*
 * Holds two pieces of battle UI. FightModeWindow lists the battle modes as rows, three or four
 * depending on FuBenUtil.isSpanvade. It highlights the clicked row by moving a frame sprite into
 * it, and on OK sends "sBattleMode" and "menuOpen" unless the current scene forbids PK.
 * FightingInfoPanel is a two-sided HUD with a head image, name, level, two bars and a percentage
 * for each side, plus a shared countdown. Its Start builds the widgets, setData fills them from
 * FactionFightingUtil.fightingData and starts the countdown, updateData refreshes the bars, and
 * dispose tears everything down.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;
using PureMVC.Patterns;

public class FightModeWindow : SubWindow
{
    /// <summary>
    /// Registered in OnStart and removed by name in destroy, so destroy expects OnStart to have run
    /// first.
    /// </summary>
    private SimpleMediaor mediator;

    /// <summary>
    /// Holds the enum's zero value until OnBtnClick runs.
    /// </summary>
    private BattleModeEnum selectedMode;
    private Button btnOK;
    private UISprite bgBtnSelectBtn;

    protected override void OnStart()
	{
		this.z = -550;
        mediator = new SimpleMediaor(this);
        AppFacade.getInstance().RegisterMediator(mediator);
        InitUI();
	}

    public override void destroy()
    {
        AppFacade.getInstance().RemoveMediator(mediator.MediatorName);
        base.destroy();        
    }

    private void InitUI()
	{
		// The window is 410 high for four rows and 340 high for three.
		this.setSize(400, FuBenUtil .isSpanvade ()?410:340);

		this.abt = LanUtil.getValue(273001);
		this.updateReaderQ(3410);
		this.gameObject.name = "FightModeWindow";
        
		UISprite line2 = UICreate.createUISprite(this.content, "line2", 455, -430, null, null);
		line2.SetDimensions(900, 3);

        //被选中按钮背景
        bgBtnSelectBtn = UICreate.createUISprite(this.content, "frame_xuanzhong", 0, 0, null, null);
        bgBtnSelectBtn.SetDimensions(375, 85);
        bgBtnSelectBtn.depth = 1;

        // Row i sits at y = -80*i + 14, which gives 14, -66, -146 and -226.
        int modeCount = FuBenUtil.isSpanvade()?4:3;
        for (int i = 0; i < modeCount; i++)
        {
            GameObject item = UICreate.createGameObject(this.content, 200, - 80 * i + 14 , 0);

            //按钮
            UISprite line1 = UICreate.createUISprite(item, "iconx_kuang", 0, 0, OnBtnClick, null);
            line1.gameObject.AddComponent<UIButton>(); 
            // OnBtnClick parses this name back into the mode, so a row index must equal the
            // BattleModeEnum value that its texts are built from.
            line1.transform.name = i.ToString();
            line1.SetDimensions(360, 75);

            //icon背景图片
            UISprite icon = UICreate.createUISprite(item, "bg_mode_"+ i, -130, 0, null, null);
            icon.SetDimensions(65, 30);
            icon.depth = 2;

            //模式名
            string modeName = BattleMode.GetModeDesc((BattleModeEnum)i);
            UILabel label1 = UICreate.createLabelType(item, modeName, 101018, -130 , 0, 1, 1, 20);
            label1.depth = 3;

            //模式详细描述
            string modeDetail = BattleMode.GetModeDetailDesc((BattleModeEnum)i);
            UILabel label2 = UICreate.createLabelType(item, modeDetail, 124024, -75, 0, 200, 30, 20);
            label2.depth = 3;

            // Pre-selects the player's current pk_state through the click handler. If no row
            // matches, the highlight stays where it was created and selectedMode keeps its
            // default.
            if (i == (int)PlayerData.getInstance().data.pk_state)
                this.OnBtnClick(line1.gameObject);
        }

        // The OK button sits below the last row: at y -302 with four rows and -225 with three.
        btnOK = UICreate.createButton(this.content ,LanUtil.getValue(273002) , 200, FuBenUtil.isSpanvade() ? -302 : -225, 154, 56, 28);
        btnOK.name = "BtnOK";
		btnOK.styleName = "ButtonOrange";
        btnOK.setDepth(2);
        btnOK.onClick = this.ClickOK;
    }

    private void OnBtnClick(GameObject go)
    {
        // Moves the highlight frame into the clicked row's item and centres it there. Its depth of
        // 1 keeps it under the icon (2) and the labels (3).
        bgBtnSelectBtn.transform.parent = go.transform.parent.transform;
        bgBtnSelectBtn.transform.localPosition = Vector3.zero;
        // Enum.Parse accepts a numeric string, so a row named "2" yields the mode whose value is
        // 2.
        selectedMode = (BattleModeEnum)System.Enum.Parse(typeof(BattleModeEnum), go.transform.name);
    }

	public void ClickOK(GameObject go)
	{
        Dictionary<string, object> temdata=MapUtil.getSceneConfig(MapConfig.currSceneId);
		// When the scene's "isPkForbidden" entry is "1", a floating message starting with the
		// scene name is shown and no mode is sent.
		if(temdata.ContainsKey("isPkForbidden")){
			if(temdata["isPkForbidden"].ToString()=="1"){
				FloatTextControl.addCenterMulti(temdata["name"].ToString()+LanUtil.getValue(111992));
				return;
			}
		}
        AppFacade.getInstance().SendNotification("sBattleMode", (int)selectedMode);
		AppFacade.getInstance().SendNotification("menuOpen", new AssemblyCSharp.ModuleParam("FightModeWindow", 0, 2, null, null));
	}
}

namespace AssemblyCSharp
{
    /// <summary>
    /// A versus HUD whose widgets are created in Start under the main panel rather than on this
    /// component's own GameObject.
    /// </summary>
    public class FightingInfoPanel : MonoBehaviour
    {

        public FightingInfoPanel()
        {
        }


        private GameObject content;
		private UIAtlasSimpleBg headImage;
		private UILabel  nameLabel;
		private UILabel lvLabel;
		private UILabel lvLabel2;
		private UIAtlasUIFilledSprite hpBar;
        private UIAtlasUIFilledSprite mpBar;

		private UILabel persent1;
		private UILabel persent2;

		private UIAtlasSimpleBg headImage2;
		private UILabel nameLabel2;
        private UIAtlasUIFilledSprite hpBar2;
        private UIAtlasUIFilledSprite mpBar2;
		
		public int WIDTH = 960;
        private FactionFightingVO data;

		private UIAtlasSimpleBg bg;
		//真局顶部补充图片
		private UIAtlasSimpleBg topBg;
		private UIAtlasSimpleBg titleBg;
		private NumberImage countdown; 
		private GameObject myContent;

        /// <summary>
        /// Seconds left on the countdown; countDown decrements it once per second.
        /// </summary>
        private int time = 0;

        /// <summary>
        /// Stored by setLocation. Start reads only fightingY, and x starts at 0.
        /// </summary>
        public int fightingX = 0;
        public int fightingY = 0;
        /// <summary>
        /// Start applies this as the initial active state, so a setVisible call made before Start
        /// still takes effect.
        /// </summary>
        public Boolean _show = false;
		void Start () {
			GameObject father = DataUtils.getMainPanelGo;
			content = new GameObject();
			content.name = "FightingInfoPanel";
			content.layer = father.layer;
			content.transform.parent = father.transform;
			// The scale is relative to a 1136-wide screen; a width of 1704 gives 1.5.
			float scale = GlobalVar.fullScreenWidth / 1136f;
			content.transform.localScale = new Vector3(scale, scale, 1);
			content.transform.localPosition = new Vector3(0 ,fightingY, 0);
			content.gameObject.SetActive(this._show);
			myContent=UICreate.createGameObject (content, 0,0,0);
			// Shifting by -480 centres the 0 to 960 layout. The left head at -33 and the right
			// head at 992 mirror each other around 480, and so do the bars at 151 and 809.
			myContent.transform.localPosition  = new Vector3 (-480, 0, 0);
			myContent.transform.localScale  = new Vector3 (1, 1,1);
			myContent.transform.localEulerAngles  = new Vector3 (0, 0,0);
			if(bg == null){
				bg = UICreate.createUIAtlasSimpleBg(myContent, UrlManager.ModuleAtlasPath("factionfighting","proBg"),397, -255, 960, 82);
				bg.setLocation(480 , -44, 0.2f);
				bg.setDepth (0);
				bg.type = UISprite.Type.Sliced;
			bg.SetDimensions(1109,82);
			}
			if(titleBg == null){
				titleBg = UICreate.createUIAtlasSimpleBg(myContent, UrlManager.ModuleAtlasPath("factionfighting","middle"),397, -255, 1, 1);
				titleBg.setLocation(480, -44, 0.2f);
				titleBg.setDepth (0);
			}
			
			if(persent1 == null){
				persent1 = UICreate.createLabel(myContent, "label", 0, 0, 100, 30, 20);
				persent1.depth = 5;
				persent1.name = "persent1";
				persent1.pivot = UIWidget.Pivot.Right;
				persent1.transform.localPosition = new Vector3(185, - 19, 0);
				persent1.text = "100%";
				persent1.effectStyle = UILabel.Effect.None;
			}
			if(persent2 == null){
				persent2 = UICreate.createLabel(myContent, "label", 0, 0, 100, 30, 20);
				persent2.depth = 5;
				persent2.name = "persent2";
				persent2.pivot = UIWidget.Pivot.Right;
				persent2.transform.localPosition = new Vector3(825, - 19, 0);
				persent2.text = "100%";
				persent2.effectStyle = UILabel.Effect.None;
			}
			
			if(headImage == null){
				headImage = UICreate.createUIAtlasSimpleBg(myContent, "",-33 , -38, 69, 69);
				headImage.setLocation(-33 , -38, 0);
				headImage.name = "P1HeadImage";
				headImage.setDepth (1);
			}
			if(nameLabel == null){
				nameLabel = UICreate.createLabel(myContent, "label", 0, 0, 100, 30, 20);
				nameLabel.depth = 1;
				nameLabel.name = "P1nameLabel";
				nameLabel.pivot = UIWidget.Pivot.Left;
				nameLabel.transform.localPosition = new Vector3(29, - 65, 0);
				nameLabel.text = "";
				nameLabel.effectStyle = UILabel.Effect.None;
			}

			if(lvLabel == null){
				lvLabel = UICreate.createLabel(myContent, "label", 0, 0, 100, 30, 20);
				lvLabel.depth = 1;
				lvLabel.name = "lvLabel1";
				lvLabel.pivot = UIWidget.Pivot.Left;
				lvLabel.transform.localPosition = new Vector3(156, - 65, 0);
				lvLabel.text = "";
				lvLabel.effectStyle = UILabel.Effect.None;
			}
			
			//血条
			if(hpBar == null){
				hpBar = UICreate.createUIAtlasUIFilledSprite(myContent, UrlManager.ModuleAtlasPath("factionfighting","leftHp"),88, -251, 316, 17);
				hpBar.name = "P1hpBar";
				hpBar.setSize(275,9);
				hpBar.setLocation(151, -39, 0);
				hpBar.setFillDirection(UISprite.FillDirection.Horizontal);//设置为进度条
				hpBar.setDepth(1);

			}
			// By the code in updateData, the larger mpBar and mpBar2 widgets are filled from the
			// hp values, and hpBar and hpBar2 from the mp values.
			if(mpBar == null){
				mpBar = UICreate.createUIAtlasUIFilledSprite(myContent, UrlManager.ModuleAtlasPath("factionfighting","leftBlood"),88, -251, 316, 17);
				mpBar.name = "P1mpBar";
				mpBar.setSize(320,17);
				mpBar.setLocation(175, -19, 0);
				mpBar.setFillDirection(UISprite.FillDirection.Horizontal);//设置为进度条
				mpBar.setDepth(1);
			}
			
			//countdown      
			if(countdown == null){
				
				countdown = UICreate.create<NumberImage> (myContent, 471, -35, 0);
				countdown.prefix = "c";
				countdown.setNum (0,"");
				countdown.numWidth = 40;
				countdown.gameObject.transform.localPosition=new Vector3(460,-35);
			}
			
			if(headImage2 == null){
				headImage2 = UICreate.createUIAtlasSimpleBg(myContent,"",992,-38, 69, 69);
				headImage2.setLocation(992,- 38 , 0);
				headImage2.name = "P2HeadImage";
				headImage2.setDepth (1);
			}

			if (nameLabel2 == null) {

				nameLabel2 = UICreate.createLabel(myContent, "label", 0, 0, 100, 30, 20);
				nameLabel2.depth = 1;
				nameLabel2.name = "P2nameLabel";
				nameLabel2.pivot = UIWidget.Pivot.Right;
				nameLabel2.transform.localPosition = new Vector3 (808, -65, 0);
				nameLabel2.text = "";
				nameLabel2.effectStyle = UILabel.Effect.None;
			}
			
			if(lvLabel2 == null){
				lvLabel2 = UICreate.createLabel(myContent, "label", 0, 0, 100, 30, 20);
				lvLabel2.depth = 1;
				lvLabel2.name = "lvLabel2";
				lvLabel2.pivot = UIWidget.Pivot.Right;
				lvLabel2.transform.localPosition = new Vector3(925, - 65, 0);
				lvLabel2.text = "";
				lvLabel2.effectStyle = UILabel.Effect.None;
			}
			//血条	
			if(hpBar2 == null){
				hpBar2 = UICreate.createUIAtlasUIFilledSprite(myContent, UrlManager.ModuleAtlasPath("factionfighting","rightHp"),88, -251, 316, 17);
				hpBar2.name = "P2hpBar";
				hpBar2.setSize(275,9);
				hpBar2.setLocation(809, -39, 0);
				// The right-side bars use inverted fill so they fill from the opposite end to the
				// left ones.
				hpBar2.setInvertFill (true);
				hpBar2.setFillDirection(UISprite.FillDirection.Horizontal);//设置为进度条
				hpBar2.setDepth(1);
			}
			if(mpBar2 == null){
				mpBar2 = UICreate.createUIAtlasUIFilledSprite(myContent, UrlManager.ModuleAtlasPath("factionfighting","rightBlood"),88, -251, 316, 17);
				mpBar2.name = "P2mpBar";
				mpBar2.setSize(320,17);
				mpBar2.setLocation(786, -19, 0);
				mpBar2.setInvertFill (true);
				mpBar2.setFillDirection(UISprite.FillDirection.Horizontal);//设置为进度条
				mpBar2.setDepth(1);
			}
			if(topBg == null){
				topBg = UICreate.createUIAtlasSimpleBg(myContent, UrlManager.ModuleAtlasPath("factionfighting","proBgTop"),397, -255, 960, 91);
				topBg.setLocation(480 , -45, 0);
				topBg.setDepth (2);
				topBg.type = UISprite.Type.Sliced;
				topBg.SetDimensions(1110,91);

			}
			// Data may already exist when Start runs; in that case the widgets are filled at once,
			// and otherwise setData is called later.
			if (FactionFightingUtil.fightingData != null && FuBenUtil.isInArea) {
				this.setData ();
			}
            
		}

        /// <summary>
        /// Shows sec only when it is positive, and starts one repeating tick per second unless a
        /// tick is already running. A value of 0 or below starts nothing.
        /// </summary>
        public void setCountDown(int sec)
        {
            time = sec;

            if (time > 0)
                 setText(time);

            if (time > 0 && !this.IsInvoking("countDown"))
            {
                this.InvokeRepeating("countDown", 1, 1);
            }
        }
        /// <summary>
        /// Starting from 3, the ticks show 2, 1 and 0, and the fourth tick calls stopCountDown. The
        /// display after that shows the restarted value if a second phase began.
        /// </summary>
        private void countDown()
        {
            if (time > 0)
                time--;
            else
                stopCountDown();
            setText(time);
        }
        private void stopCountDown()
        {
            // CancelInvoke with no arguments stops every invoke on this component. State 2 then
            // advances to 3 and starts a second countdown from totalTime, so leftTime and
            // totalTime run in sequence.
            this.CancelInvoke();
            if (data.currState == 2)
            {
                data.currState = data.currState + 1;
                setCountDown(data.totalTime);
            }
        }
        
        public void setText(int num)
        {
            if (countdown != null)
                countdown.setNum(num, "");
        }

        public void setData()
        {
            data = FactionFightingUtil.fightingData;
            if (data == null) return;
            // In area 0 the timer starts only once AreaUtil.isBeginGame is set; before that only
            // the current value is shown.
            if (FuBenUtil.isArea(0))
            {
                if (AreaUtil.isBeginGame)
                {
                    setCountDown(data.leftTime);
                }
                else
                {
                    setText(time);
                }
            }
            else
            {
                setCountDown(data.leftTime);
            }
            // A null label means Start has not built the widgets yet. The countdown above is still
            // set, because setText checks countdown for null.
            if (nameLabel == null) return;
            nameLabel.text = data.aName;
            nameLabel2.text = data.bName;
            hpBar.setFillAmount(1);
            hpBar2.setFillAmount(1);
            mpBar.setFillAmount(1);
            mpBar2.setFillAmount(1);            
			lvLabel.text = ChangeLevel(data.aLv);
			lvLabel2.text = ChangeLevel(data.bLv);
            // The image is chosen by side and career, so career 3 on the left loads "left_3".
            headImage.Url = UrlManager.ModuleAtlasPath("factionfighting", string.Format("left_{0}", data.aCarrer));
            headImage2.Url = UrlManager.ModuleAtlasPath("factionfighting", string.Format("right_{0}", data.bCarrer));
        }
		
		
		/// <summary>
		/// A level of 85 gives "LV:85". A level of 1205 gives i = 1 and j = 205, which are
		/// formatted through language entry 110300.
		/// </summary>
		public string ChangeLevel(int lvl ){
			int i = lvl / 1000;
			int j = lvl % 1000;
			if (i == 0)
				return String.Format ("LV:{0}", j.ToString ());
			else
				return String.Format (LanUtil.getValue (110300), i, j);

		}

		public void updateData() {
			data = FactionFightingUtil.fightingData;
			// A max HP of zero or below becomes 1 so the fill division has a non-zero divisor.
			int aMaxHp = data.aMaxHp <= 0? 1 : data.aMaxHp;
			int bMaxHp = data.bMaxHp <= 0? 1 : data.bMaxHp;
			
            if (mpBar != null && data.aHp != null && mpBar2 != null && data.bHp != null)
            {
                mpBar.setFillAmount((float)data.aHp / aMaxHp);
                mpBar2.setFillAmount((float)data.bHp / bMaxHp);

                if (hpBar != null && data.aMp != null && hpBar2 != null && data.bMp != null && data.aMaxMp != null && data.bMaxMp != null)
                {
                    hpBar.setFillAmount((float)data.aMp / data.aMaxMp);
                    hpBar2.setFillAmount((float)data.bMp / data.bMaxMp);

                    // The percent labels receive the raw max HP values, not the clamped ones.
                    persent1.text = ShowPersent(data.aHp, data.aMaxHp);
                    persent2.text = ShowPersent(data.bHp, data.bMaxHp);
                }
            }
		}

		/// <summary>
		/// The result is truncated and kept between 1 and 100, while exactly 0 HP shows "0%". So 3
		/// of 1000 shows "1%", 999 of 1000 shows "99%", and HP above max shows "100%".
		/// </summary>
		public string ShowPersent(float hp,float maxHp) {

			int result = (int)(hp/maxHp*100);
			result=result<1?1:result;
			result=result>100?100:result;
			string percentText= hp==0?"0":result.ToString();
			return percentText+"%";
		}

        /// <summary>
        /// The position is stored even before Start, which then uses the stored y.
        /// </summary>
        public void setLocation(int x, int y, int z = 0)
        {
            if (content != null)
                content.gameObject.transform.localPosition = new Vector3(x, y, z);
            fightingX = x;
            fightingY = y;
        }


        /// <summary>
        /// Whatever the visibility, this stops the countdown and shows 0, so a countdown must be
        /// restarted through setData or setCountDown afterwards.
        /// </summary>
        public void setVisible(Boolean isVisible)
        {
            if (content != null)
            {
                content.gameObject.SetActive(isVisible);
            }
            _show = isVisible;

            this.CancelInvoke("countDown");
            setText(0);
        }

        /// <summary>
        /// Cleans the atlas widgets, drops the head images, unloads the factionfighting atlas and
        /// destroys the content root. The component itself stays on its GameObject.
        /// </summary>
        public void dispose()
        {
			if(headImage!=null){
				headImage=null;
			}
			if(headImage2!=null){
				headImage2=null;
			}
			if(bg!=null){
				bg.Clean ();
				bg=null;
			}
			if(titleBg!=null){
				titleBg.Clean ();
				titleBg=null;
			}
			if(hpBar!=null){
				hpBar.Clean ();
				hpBar=null;
			}

			if(mpBar!=null){
				mpBar.Clean ();
				mpBar=null;
			}
			if(hpBar2!=null){
				hpBar2.Clean ();
				hpBar2=null;
			}
			if(mpBar2!=null){
				mpBar2.Clean ();
				mpBar2=null;
			}
			if(topBg!=null){
				topBg.Clean ();
				topBg=null;
			}
			LoadManager.getInstance().removeResource(UrlManager.ModelPath("factionfighting", "uiatlas"));
            GameObject.Destroy(content);
        }
    }

}
