/*
 * Builds and runs a mount tab: it lays out the 3D model viewer, eight property rows, nine progress
 * icons, cost labels and action buttons, and sends AppFacade notifications for mount info,
 * evolution, shape choice and mounting. Server replies come back through setData, returnEvolution,
 * setPanelMoney and the r-prefixed methods, which refresh labels, reload the model and, after an
 * evolution, run a timed chain of effects. Models and effects load asynchronously through
 * LoadManager callbacks, so many view fields stay null until those callbacks run. Comparing
 * currentMountShape (shown) with trueMountShape (unlocked) decides gray shading, the error label
 * and the ride button.
 */
using AssemblyCSharp;
using Proto;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Unity component that also implements ITabbed. setData and the other reply handlers index lists
/// that createChildren fills, so they rely on Start having run first.
/// </summary>
public class MountPanel : MonoBehaviour, ITabbed
{
    public void init()
    {

    }

    private void Start()
    {
        // The rename comes before createChildren, so every child is built under a GameObject named
        // MountPanel. createChildren ends by calling InitEffect, which sends the first info
        // request.
        gameObject.name = "MountPanel";
        createChildren();
    }

    //-----------------------------------------
    // Variable
    //-----------------------------------------
    string[] proList = new string[]{LanUtil.getValue("104901"),LanUtil.getValue("104902"),LanUtil.getValue("104903"),LanUtil.getValue("104904"),LanUtil.getValue("104905"),LanUtil.getValue("104906"),LanUtil.getValue("104907"),LanUtil.getValue("104908")};


    //-----------------------------------------
    // View
    //-----------------------------------------
    private CustomInlayButton leftBtn;
    private CustomInlayButton rightBtn;
    private Button phantomTypeBtn; //幻化按钮
    private Button sitOrOffBtn;    //骑乘或下马按钮
    private Button mountEvolutionBtn;  //进阶按钮
    private UILabel mountNameLab;  //坐骑模型名称   
    private UILabel needDesLab;     //消耗的材料
    private UILabel succDesLab;      //成功率， 有道具的时候包含铜钱消耗
    private UILabel errorLab;     
    private CheckBox autoBuyLab;    //自动购买
    private UILabel consumeYBLab;
    private UILabel mountLvlLab;    //坐骑等阶名称 
    private MoneyLabel moneylab;    //消耗的铜钱
    private MoneyLabel copperLab;   //元宝复选框那个需要的铜钱
    private GameObject content;
    private GameObject imgConteng; 
    private UILabel moneyCost;  
    
    private UISprite bgs;
    private UISprite bgs1;
    private UISprite bgs2;
    private UISprite bgs3;

    /// <summary>
    /// Nine progress icons built in createChildren. setData switches each icon's Url between lit
    /// and unlit atlas sprites, and dispose destroys them.
    /// </summary>
    private List<UIAtlasSimpleBg> featherList;

    /// <summary>
    /// Replaced in loadBodyComplete on every model load. RayHit, changeModelColor and the attach
    /// helpers below all dereference it.
    /// </summary>
    private GameObject mountGo;    //坐骑模型
    private GameObject effectGo;   //坐骑模型的特效
    private GameObject effectGo2;  //坐骑模型的特效
    /// <summary>
    /// Mount evolution config. Per-grade data is keyed by the grade number, per-shape data by the
    /// shape ID, and the shape unlock tables live under mount.*.
    /// </summary>
    private Dictionary<string,object> objData; //数据表 
    //当前正在展示坐骑的数据
    MountInfoVO currentMountInfo;



    private UILabel currentPro;

    private UILabel nextPro;
    /// <summary>
    /// Parallel lists read from mount.mountShapeID.i and mount.mountShapeLvl.i: entry i is a shape
    /// ID and the grade that unlocks it. setData scans the grade list from the end, and
    /// returnEvolution checks whether a new grade appears in it.
    /// </summary>
    private List<int> mountModelList=new List<int>();
    private List<int> mountModelLvlList =new List<int>();
    /// <summary>
    /// Length of the mount.mountShapeLvl array; both lists above hold exactly this many entries.
    /// </summary>
    private int mountModelNum; 
    /// <summary>
    /// Set at the end of createChildren; until then InitEffect does nothing.
    /// </summary>
    private bool iscreatedOver = false;

    private bool isWaiting;








    //__________________________________________________________
    //  一下是升级光标的逻辑 
   private int currentLightPointX ;     //当前点亮的羽毛 的 x轴
   /// <summary>
   /// Eight current-value labels, plus eight matching increment labels in nextProList, one pair per
   /// proList name. setData fills row i from currentProperty[i] and addProperty[i].
   /// </summary>
   List<UILabel> currProList = new List<UILabel>    ();
   List<UILabel> nextProList = new List<UILabel>      () ;






    //发光的光标
    private GameObject lightenEffectGo;
    //光标飞行的光柱
    private  GameObject flyEffectGo;
    //坐骑升级时的特效
    private GameObject updateEffcetGo;
    //升级信息的背景图
    private  UISprite proBg;
    private UISprite proBg2;
    private UILabel currentProLabel;
    private UILabel nextProLabel;
    /// <summary>
    /// Five point-motion effect names. InitEffect loads only index 2, and dispose releases all five
    /// before clearing the list.
    /// </summary>
    private List<string> flyEffectName = new List<string>();
    //进阶按钮特效
    private GameObject buttonEffectGo;
    //升级描述面板
    private PetMaterialPanel clickDescPanel;
    //控制坐骑旋转的当前操作对象
    private GameObject rotationObj = null;

    //静态光圈
    GameObject  effect_light_one;
    GameObject  effect_light_two;

	/// <summary>
	/// Builds every widget once, in a fixed order: buttons and labels under content, then property
	/// rows, icons and backgrounds under imgConteng, then the shape tables from config, the
	/// description panel and the effect names. InitEffect is called last, after iscreatedOver is
	/// set, so its info request goes out only once the lists that setData indexes exist.
	/// </summary>
	protected void createChildren()
    {

        isCanClick = true;
        objData = MountEvolutionConfig.getConfig();
        currentMountInfo = new MountInfoVO();
       
        //_______________________________________
        //背景 
        {
            
            

            // content holds the controls at z 0. imgConteng sits behind it at z 0.1 and holds the
            // property rows, icons and backgrounds.
            content = UICreate.createGameObject(gameObject, 0, 0, 0);
            content.transform.localPosition = Vector3.zero;
          
            imgConteng = UICreate.createGameObject(gameObject, 0, 0, 0);
            imgConteng.transform.localPosition = new Vector3(0, 0, 0.1f);
            featherList = new List<UIAtlasSimpleBg>();
            //坐骑模型
            UIEventListener.VoidDelegate Menu_CLick = new UIEventListener.VoidDelegate(onChangeModelHandler);
            // Both arrows share onChangeModelHandler, which tells them apart by GameObject name.
            // leftBtn, drawn with the right_arrow sprite at x 625, moves forward in
            // mountModelList; rightBtn at x 65 moves back.
            leftBtn = UICreate.createCustomInlayButton(content, "leftBtn", "right_arrow", "right_arrow_gray", "right_arrow_gray", 625, -236, Menu_CLick, "mount", false);            
            leftBtn.setDepth(2);
            rightBtn = UICreate.createCustomInlayButton(content, "rightBtn", "left_arrow", "left_arrow_gray", "left_arrow_gray", 65, -236, Menu_CLick, "mount", false);
            rightBtn.setDepth(2);
           
            //幻化按钮
            UIEventListener.VoidDelegate btnOnClickCall = new UIEventListener.VoidDelegate(onPhantomTypeHandler);
            phantomTypeBtn = UICreate.createButton(content, "button", 0, 0, 154, 56, 28);
            phantomTypeBtn.setText(LanUtil.getValue("104909"));
            phantomTypeBtn.setLocation(115, -375, -10);
            phantomTypeBtn.setSize(154, 56);
            phantomTypeBtn.name = "phantomTypeBtn";

            phantomTypeBtn.onClick = btnOnClickCall;
            phantomTypeBtn.setDepth(2);

            //骑乘或下马按钮
            UIEventListener.VoidDelegate btnOnClickCall1 = new UIEventListener.VoidDelegate(onSitOrOffHandler);
            sitOrOffBtn = UICreate.createButton(content, "button", 0, 0, 154, 56, 28);
            sitOrOffBtn.setText(LanUtil.getValue("104910"));
            sitOrOffBtn.setLocation(575, -375, -10);
            sitOrOffBtn.setSize(154, 56);
            sitOrOffBtn.name = "sitOrOffBtn";

            sitOrOffBtn.onClick = btnOnClickCall1;
            sitOrOffBtn.setDepth(2);

            //进阶按钮
            UIEventListener.VoidDelegate btnOnClickCall2 = new UIEventListener.VoidDelegate(onEvolutionHandler);
            mountEvolutionBtn = UICreate.createButton(content, "button", 0, 0, 154, 56, 28);
            mountEvolutionBtn.setText(LanUtil.getValue("104911"));
            mountEvolutionBtn.setLocation(895, -520, -10);
            mountEvolutionBtn.setSize(154, 56);
            mountEvolutionBtn.name = "mountEvolutionBtn";

            mountEvolutionBtn.onClick = btnOnClickCall2;

            //坐骑模型名称
            mountNameLab = UICreate.createColorLabel(content, LanUtil.getValue("104912"), 0, 0, 100, 30, 20);
            mountNameLab.pivot = UIWidget.Pivot.TopLeft;
            mountNameLab.transform.localPosition=new Vector3(188f,-80,0);
            mountNameLab.name = "mountNameLab";
            
            

            //消耗的材料
            needDesLab = UICreate.createLabel(content, LanUtil.getValue("104913"), 0, 0, 100, 30, 20);
            needDesLab.pivot = UIWidget.Pivot.TopLeft;
            needDesLab.transform.localPosition=new Vector3(50,-490,0);
            needDesLab.name = "needDesLab";
            needDesLab.effectStyle = UILabel.Effect.None;

            //成功率，有道具的时候包含铜钱消耗
            succDesLab = UICreate.createLabel(content, LanUtil.getValue("104914"), 0, 0, 100, 30, 20);
            succDesLab.pivot = UIWidget.Pivot.Center;
            succDesLab.transform.localPosition=new Vector3(500, -500,0);
            succDesLab.name = "succDesLab";
            succDesLab.effectStyle = UILabel.Effect.None;  

            errorLab = UICreate.createLabel(content, LanUtil.getValue("104915"), 0, 0, 100, 30, 20);
            errorLab.pivot = UIWidget.Pivot.Top;
            errorLab.depth = 4;
            errorLab.transform.localPosition=new Vector3(355, -325,0);
            errorLab.name = "errorLab";


            //自动购买
            
            autoBuyLab = UICreate.createCheckBox(content, "checkbox", 0, 0);
            // [252922]...[-] is NGUI colour markup. The checkbox stays hidden until setData shows
            // it for any grade other than 90.
            autoBuyLab.setText("[252922]" + LanUtil.getValue("104916") + "[-]");
            autoBuyLab.transform.localPosition = new Vector3(60, -535, 0);
            autoBuyLab.gameObject.SetActive(false);
            autoBuyLab.onStateChange = onBoxChange;
            autoBuyLab.name = "autoBuyLab";

            autoBuyLab.setLabelEffect(UILabel.Effect.None);

            // The gold caption and moneylab (currency type 3) are visible only while auto-buy is
            // selected. onBoxChange and setData keep both in step with autoBuyLab.Selected.
            moneyCost =  UICreate.createLabel(content, "[252922]" + LanUtil.getValue("104917") + "[-]" , 0, 0, 100, 30, 20);            
            moneyCost.transform.localPosition = new Vector3(340, -535, 0);
            moneyCost.name = "moneyCost";
            moneyCost.effectStyle = UILabel.Effect.None;
            moneylab = UICreate.createMoneyLabel(content, 3, 400f, -535, -0.01f);
            moneylab.setLabelColor(Color.white);
            moneyCost.gameObject.SetActive(false);
            moneylab.name = "moneylab";
            moneylab.setLabelEffct(UILabel.Effect.None);

             
            copperLab = UICreate.createMoneyLabel(content, 1, 600f, -535, -0.01f);
            // copperLab (currency type 1) shows the config value '<grade>.needMoney'. Its x is
            // placed 45 units past the right edge of the centred succDesLab, measured here while
            // the label still holds its initial text.
            copperLab.transform.localPosition = new Vector3(succDesLab.transform.localPosition.x + succDesLab.width/2 + 45, -500, 0);
            copperLab.setLabelColor(Color.white);
            copperLab.setLabelEffct(UILabel.Effect.None);
            copperLab.name = "copperLab";
           
           

            //每阶坐骑等级
            mountLvlLab = UICreate.createColorLabel(content, LanUtil.getValue("104918"), 0, 0, 100, 30, 20);
            mountLvlLab.pivot = UIWidget.Pivot.TopLeft;
            mountLvlLab.transform.localPosition = new Vector3(317,-80,0);
            mountLvlLab.name = "mountLvlLab"; 
        }
        //属性描述
        {
          

            // The property header and its backgrounds are created directly under the panel
            // GameObject, not under content or imgConteng.
            proBg = UICreate.createUISprite(gameObject, "titleBg4", 815, -93f, null, null);
            proBg.SetDimensions(315, 31);
            proBg.depth =1;            
            proBg.name = "proBg";
           

            proBg2 = UICreate.createUISprite(gameObject, "defaultBaseboard6", 815, -262, null, null);
            proBg2.SetDimensions(290, 295);
            proBg2.depth = 1;
            proBg2.name = "proBg2";
            

            currentProLabel = UICreate.createLabel(gameObject, LanUtil.getValue("104919"), 700, -93, 100, 30, 20);
            nextProLabel = UICreate.createLabel(gameObject, LanUtil.getValue("104920"), 855, -93, 100, 30, 20);
            currentProLabel.name = "currentProLabel";
            nextProLabel.name = "nextProLabel";



            for (int i = 0; i < 8; i++)
            {

                currentPro = UICreate.createLabel(imgConteng, "label", 0, 0, 100, 30, 20);
                currentPro.pivot = UIWidget.Pivot.TopLeft;
                currentPro.transform.localPosition = new Vector3(680, -125- 37*i, 0);
                nextPro = UICreate.createLabel(imgConteng, "label", 0, 0, 100, 30, 20);
                nextPro.pivot = UIWidget.Pivot.TopLeft;
                nextPro.transform.localPosition = new Vector3(870, -125- 37*i, 0);
                nextProList.Add(nextPro);
                currProList.Add(currentPro);
                UIAtlasSimpleBg vo= UICreate.createUIAtlasSimpleBg(imgConteng, UrlManager.ModuleAtlasPath("mount", "line"), 815, -153 - 37 * i, 280, 3, 0);
                vo.depth = 2;
               
            }
           



            // Nine progress icons at x = 100*i + 80 (80, 180 ... 880) on y -455. Icons 3 and 6 use
            // their own sprites, are drawn larger and get a BoxCollider so that a click opens
            // ClickTip. List order is the icon index that setData and playEffect rely on.
            for (int i = 0; i < 9; i++)
            {
                string url = "zuoqi";
               if(i==3)
                {
                    url = "zuoqi4";
                }else if(i==6)
                {
                    url = "zuoqi7";
                }
                UIAtlasSimpleBg UIAtlasSimpleBg = UICreate.createUIAtlasSimpleBg(imgConteng, UrlManager.ModuleAtlasPath("mount", url), 100 * (i) + 80, -455, 52, 48, 0);
                UIAtlasSimpleBg.name = "hello";
                UIAtlasSimpleBg.setDepth(1);
                if(i == 3 || i == 6)
                {
                   
                    UIAtlasSimpleBg.SetDimensions(76, 60);
                    BoxCollider box = UIAtlasSimpleBg.gameObject.AddComponent<UnityEngine.BoxCollider>();
                    box.size = new Vector2(66, 60);
                    UIEventListener.Get(UIAtlasSimpleBg.gameObject).onClick = ClickTip;
                    
                }
                featherList.Add(UIAtlasSimpleBg);
            }
        }
        //动态加载幻化按钮上的坐骑模型
        {
            // The length of mount.mountShapeLvl sets how many shape/grade pairs are read, by
            // index, into the two parallel lists.
            mountModelNum = (JsonUtil.getMiniObject(objData, "mount.mountShapeLvl") as List<object>).Count;
            for (int i = 0; i < mountModelNum; i++)
            {
                mountModelList.Add(JsonUtil.getInt(objData, "mount.mountShapeID." + i));
                mountModelLvlList.Add(JsonUtil.getInt(objData, "mount.mountShapeLvl." + i));
            }
        }
        //背景图片
        {
            // bgs is created hidden; bgs1 to bgs3 stay visible, layered at depths 1, 0 and 2.
            bgs = UICreate.createUISprite(imgConteng, "defaultBaseboard2", 410f, -205f, null, null);
            bgs.SetDimensions(750, 313);
            bgs.gameObject.SetActive(false);
            bgs1 = UICreate.createUISprite(imgConteng, "defaultBaseboard1", 345f, -245f, null, null);
            bgs1.SetDimensions(618, 343);
            bgs1.depth = 1;
            bgs2 = UICreate.createUISprite(imgConteng, "defaultBaseboard2", 815f, -245f, null, null);
            bgs2.SetDimensions(305, 343);
            bgs2.depth = 0;
            bgs3 = UICreate.createUISprite(imgConteng, "petBg", 350f, -255f, null, null);
            bgs3.SetDimensions(261, 141);
            bgs3.depth = 2;

            // The description panel is added as a component on this same GameObject and placed at
            // (690, -526). dispose calls its dispose.
            clickDescPanel = gameObject.AddComponent<PetMaterialPanel>();
            clickDescPanel.setType(1);
            clickDescPanel.setVPositon(new Vector3(690, -526, 0));
            clickDescPanel.setColor(Color.yellow);
            clickDescPanel.setUnderLine(true);
            clickDescPanel.setEffectStyle(UILabel.Effect.Outline);
            clickDescPanel.name = "clickDescPanel";
        }

        iscreatedOver = true;

        
        // Only flyEffectName[2] is ever loaded, both in InitEffect and inside
        // loadFlyEffectComplete, so those two indexes must agree.
        flyEffectName.Add("GUI_greenPointMotion");
        flyEffectName.Add("GUI_bluePointMotion");
        flyEffectName.Add("GUI_purplePointMotion");
        flyEffectName.Add("GUI_orangePointMotion");
        flyEffectName.Add("GUI_redPointMotion");
        //其他标识位
        isPlayingEffect = false;

        InitEffect();
    }
    /// <summary>
    /// Click handler for progress icons 3 and 6. It shows the same tip text in TipsPanel whichever
    /// icon was clicked.
    /// </summary>
    public void ClickTip(GameObject go)
    {
        TipsPanel.getInstance().ShowWindow(LanUtil.getValue(110344), " ", 276, 152, 18, 0, 0, true);
    }

    /// <summary>
    /// Requests fresh mount info and resets the model's Animator to action 0. If the level-up flash
    /// has not been loaded yet, it also starts five asynchronous loads whose callbacks store the
    /// effect objects. updateEffcetGo acts as the marker: once loadUpDateEffectComplete has stored
    /// it, later calls skip the loads, and after dispose nulls it they run again.
    /// </summary>
    public void InitEffect()
    {
        if (iscreatedOver == true)
        {
            //主动查询一次数据
            AppFacade.getInstance().SendNotification("sGetMountInfo");
            if (mountGo != null)
            {
                if (mountGo.GetComponent<Animator>() != null) mountGo.GetComponent<Animator>().SetInteger("action", 0);
            }
            //_______________________________
            //静态加载一波特效，要不然会出白框框
            if (updateEffcetGo == null)//如果为空，则加载一波
            {
                // playEffect starts its chain only when lightenEffectGo and updateEffcetGo both
                // exist; delayShowLightenEffect also uses flyEffectGo from the first load here.
                LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath(flyEffectName[2], "effects/petMount"), loadFlyEffectComplete);
                LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath("GUI_zuoqi_jinji", "effects/petMount"), loadUpDateEffectComplete);
                LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath("GUI_zuoqi_button", "effects/petMount"), loadButtonEffectComplete);
                LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath("GUI_zuoqi_levelUp", "effects/petMount"), loadlightenEffectComplete);
                LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath("GUI_ZQ_levelUp", "effects/petMount"), loadCompelete);
            }

            checkNewBie();
        }
    }

    /// <summary>
    /// 检查新手 
    /// </summary>
    void checkNewBie()
    {

    }

    /// <summary>
    /// Tears the tab down. It first cancels the pending delayShowLightenEffect and delaySetPlaying
    /// invokes and both frame-timer callbacks. It then disposes the arrows, destroys the model,
    /// effects, icons and description panel, and releases the recorded model URLs and the fixed
    /// effect bundles from LoadManager. Clearing isSetDataYet makes setMoneyLabel return early
    /// until the next setData.
    /// </summary>
    public void dispose()
    {
        CancelInvoke("delayShowLightenEffect");
        CancelInvoke("delaySetPlaying");

        isPlayingEffect = false;
        isSetDataYet = false;

        FrameTimerManager.getTimer("default").remove(ActiveClick);
        
        FrameTimerManager.getInstance().remove(itweenOver);

        if (leftBtn != null)
        {
            leftBtn.dispose();
        }
        if (rightBtn != null)
        {
            rightBtn.dispose();
        }
        
        if(updateEffcetGo != null)
        {
            UnityEngine.Object.Destroy(updateEffcetGo);
            updateEffcetGo = null;
        }


        if(flyEffectGo != null)
        {
            UnityEngine.Object.Destroy(flyEffectGo);
            flyEffectGo = null;
        }
        // Each icon is cleaned and its component destroyed; the list object is kept, emptied.
        if (featherList != null)
        {
            if (featherList.Count > 0)
            {
                int len = featherList.Count;
                UIAtlasSimpleBg vo;
                for (int i = 0; i < len; i++)
                {
                    vo = featherList[i];
                    vo.Clean();
                    UnityEngine.Object.Destroy(vo);
                    vo = null;
                }
                featherList.Clear();
            }
        }
        if (mountGo != null)
        {
           
            UnityEngine.Object.Destroy(mountGo);
            mountGo =  null;
        }

        if (clickDescPanel != null)
        {
            clickDescPanel.dispose();
            clickDescPanel = null;
        }
        // When non-empty, every recorded model URL is released and the field becomes null; after
        // that setModelData returns without loading.
        if (modelUrlList != null)
        {
            if (modelUrlList.Count > 0)
            {
                int len = modelUrlList.Count;
                for (int i = 0; i < len; i++)
                {                   
                    LoadManager.getInstance().removeResource(modelUrlList[i]);
                }
                modelUrlList.Clear();
                modelUrlList = null;
            }
        }
        currentMountShape = 0;
        currentMountInfo = null;

        updateEffcetGo = null;
        lightenEffectGo = null;
        effectGo = null;
        effectGo2 = null;
        // Shape-specific attach effects are released by fixed name, alongside the panel's own
        // level-up, button and point-motion bundles below.
        LoadManager.getInstance().removeResource(UrlManager.ModelPath("GUI_ZQ_xiong_EF01", "mounts/effects"));
        LoadManager.getInstance().removeResource(UrlManager.ModelPath("GUI_ZQ_xiong_EF02", "mounts/effects"));
        LoadManager.getInstance().removeResource(UrlManager.ModelPath("GUI_ZQ_yang_EF02", "mounts/effects"));
        LoadManager.getInstance().removeResource(UrlManager.ModelPath("GUI_ZQ_xiongMao_EF01", "mounts/effects"));


        LoadManager.getInstance().removeResource(UrlManager.ModelPath(this.currentMountShape.ToString(), "mounts"));
        LoadManager.getInstance().removeResource(UrlManager.ModelPath("GUI_zuoqi_levelUp", "effects/petMount"));
        LoadManager.getInstance().removeResource(UrlManager.ModelPath("GUI_zuoqi_jinji", "effects/petMount"));
        LoadManager.getInstance().removeResource(UrlManager.ModelPath("GUI_zuoqi_button", "effects/petMount"));
        for (int i = 0; i < flyEffectName.Count; i++)
        {
            LoadManager.getInstance().removeResource(UrlManager.ModelPath(flyEffectName[i], "effects/petMount"));
        }
        flyEffectName.Clear();
    }
  
    
    /// <summary>
    /// Refreshes both cost labels from data already held: gold from the last setPanelMoney reply,
    /// copper from config key '&lt;grade&gt;.needMoney'. It returns early before the first setData,
    /// because currentMountInfo and needID only hold real values after it. It also reads the bag
    /// count of needID.
    /// </summary>
    public void setMoneyLabel()
    {
        if (!isSetDataYet)
        {
            return;
        }
        int needcount = needCount - (int)PackListUtil.getInstance().getVoInBag(needID.ToString(), false).counts;

        setNeedMoneyLabel();
        copperLab.setText(MoneyConfig.makeMoneyString2(JsonUtil.getInt(objData,currentMountInfo.mount_grade+".needMoney"), 1, true)) ;
    }

    private Proto51400152 needMoney;
    /// <summary>
    /// Keeps the last cost reply. setNeedMoneyLabel reads need_gold from it, and onEvolutionHandler
    /// checks need_gold &gt; 0 to decide whether to ask for confirmation.
    /// </summary>
    public void setPanelMoney(Proto.Proto51400152 data)
    {
        needMoney = data;
        setNeedMoneyLabel();
    }

    private void setNeedMoneyLabel()
    {
        // Does nothing until setPanelMoney has delivered a reply, so moneylab keeps its previous
        // text.
        if (needMoney != null)
        {
            moneylab.setText("[252922]" + MoneyConfig.makeMoneyString(needMoney.need_gold, 3, false) + "[-]");
        }
    }

    /// <summary>
    /// Checkbox callback. It does nothing while needID is -1 or 0. Otherwise it refreshes both cost
    /// labels and stores the choice in MountAndPetDataCenter.mountAutoBuy, where setData and
    /// returnEvolution read it back. The gold caption and amount are shown only while the box is
    /// selected.
    /// </summary>
    public void onBoxChange(bool state)
    {
        if (needID > 0)
        {
            int needcount =  needCount - (int)PackListUtil.getInstance().getVoInBag(needID.ToString(), false).counts;
            
            setNeedMoneyLabel();
            copperLab.setText(MoneyConfig.makeMoneyString2(JsonUtil.getInt(objData, currentMountInfo.mount_grade + ".needMoney"), 1, true));
            MountAndPetDataCenter.mountAutoBuy = state;

            moneyCost.gameObject.SetActive(autoBuyLab.Selected);
            moneylab.gameObject.SetActive(autoBuyLab.Selected);
        }
    }

    //----------------------------
    private void onChangeModelHandler(GameObject go)
    {
        // Steps from the displayed shape's index in mountModelList. For example, at index 2
        // leftBtn loads index 3 and rightBtn loads index 1. At index 0 rightBtn only alerts and
        // greys itself; leftBtn stops the same way at index count - 1. A successful step
        // re-enables the opposite arrow.
        int index = mountModelList.IndexOf(currentMountShape);
         switch(go.name)
        {
            case "rightBtn":
                {
                    if (index == 0)
                    {
                        OperateAlert.getInstance().show(LanUtil.getValue("104921"));
                        rightBtn.showDisableState();
                        return;
                    }
                    else
                    {
                        leftBtn.showNormalState();
                    }
                    index--;
                }
                break;
            case "leftBtn":
                {
                    if (index == count - 1)
                    {
                        OperateAlert.getInstance().show(LanUtil.getValue("104922"));
                        leftBtn.showDisableState();
                        return;
                    }
                    else
                    {
                        rightBtn.showNormalState();
                    }
                    index++;
                }
                break;
        }
        setModelData(index);
    }

    /// <summary>
    /// Makes mountModelList[index] the displayed shape and starts loading its model. The bundle URL
    /// uses the shape clamped to lastId, while modelUrlList records the URL of the unclamped ID,
    /// added only once. It returns without loading if either list is null.
    /// </summary>
    private void setModelData(int index)
    {
        if (modelUrlList == null || mountModelList == null)
            return;
        currentMountShape = mountModelList[index];
        // Example: any shape above 600000010 loads the 600000010 bundle. loadBodyComplete applies
        // the same clamp when it picks the asset inside that bundle.
        int shape = currentMountShape > lastId ? lastId : currentMountShape;
        LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath(shape.ToString(), "mounts"), loadBodyComplete);
        if (modelUrlList.IndexOf(UrlManager.ModelPath(currentMountShape.ToString(), "mounts")) < 0)
            modelUrlList.Add(UrlManager.ModelPath(currentMountShape.ToString(), "mounts"));
        
    }

    /// <summary>
    /// -1 until the first setData, which stores the grade's needDanMedicineID. A value of 0 makes
    /// onEvolutionHandler refuse with an alert, and onBoxChange acts only on values above 0.
    /// </summary>
    private int needID = -1;
    /// <summary>
    /// Total material count the grade needs, read from needDanMedicine. The bag count is subtracted
    /// from it whenever the cost labels refresh.
    /// </summary>
    private int needCount = 0;
    /// <summary>
    /// Shape ID currently shown in the viewer. 0 means none is chosen yet, and setData then adopts
    /// the server's shape; returnEvolution and delaySetModel set it to 0 to force exactly that.
    /// </summary>
    private int currentMountShape = 0; 


    /// <summary>
    /// Highest shape the current grade unlocks, recomputed in setData. When it is lower than
    /// currentMountShape, the shown shape is locked: the model is drawn gray and changeHX restricts
    /// the ride button.
    /// </summary>
    private int trueMountShape=0;

    /// <summary>
    /// Shape the server reports as in use, set by setData and rHuanxing.
    /// </summary>
    int currentUseMountShape = 0;

    /// <summary>
    /// Upper bound for leftBtn navigation. It is compared with the list index, not with
    /// mountModelNum.
    /// </summary>
    private int count = 10;
    /// <summary>
    /// Highest shape ID used when loading. Model bundles, asset names, the config lookups in
    /// loadBodyComplete and the grade bands in loadAllMountEffect all clamp to it.
    /// </summary>
    private int lastId = 600000010;
  

    private void onPhantomTypeHandler(GameObject go)
    {
        // Disabled until the server replies. rHuanxing keeps it disabled; the next model load
        // re-enables it through loadBodyComplete or changeModelColor.
        phantomTypeBtn.enable = false;
        AppFacade.getInstance().SendNotification("sChooseMount", currentMountShape);
         
    }

    private void onSitOrOffHandler(GameObject go)
    {
        // The button text is the state. The 104910 label means not riding, so a click asks to
        // mount; any other text asks to dismount, after first re-evaluating the button through
        // changeHX. rSitOnMount and rGetOffMount switch the text when the server answers.
        if (sitOrOffBtn.getText() == LanUtil.getValue("104910"))
        {
            AppFacade.getInstance().SendNotification("sSitonMount");
        }
        else
        {
            changeHX();
            AppFacade.getInstance().SendNotification("sGetOffMount");
        }
    }

    public void rSitOnMount()
    {
        sitOrOffBtn.setText(LanUtil.getValue("104923"));
    }

    public void rGetOffMount()
    {
        sitOrOffBtn.setText(LanUtil.getValue("104910"));
    }

    /// <summary>
    /// Shape-switch confirmation: records the displayed shape as the one in use and leaves the
    /// switch button disabled.
    /// </summary>
    public void rHuanxing()
    {
        phantomTypeBtn.enable = false;
        currentUseMountShape = currentMountShape;
    }

    /// <summary>
    /// Frame-timer callback that lifts the evolution click lock set in onEvolutionHandler. It
    /// removes itself, so it fires once.
    /// </summary>
    void ActiveClick()
    {
        isCanClick = true;
        FrameTimerManager.getTimer("default").remove(ActiveClick);
    }
    /// <summary>
    /// Stops a running level-up presentation. It cancels the three pending Invoke steps and the
    /// itweenOver timer, stops both mount sounds, hides the glow, flash and flying point, and stops
    /// the point's tween. onEvolutionHandler calls it before each request so a new request does not
    /// overlap the steps of an old chain.
    /// </summary>
    private void stopAudioEffectHandler()
    {
        CancelInvoke("delayShowLightenEffect");
        CancelInvoke("delaySetPlaying");
        CancelInvoke("delaySetModel");

        AudioManager.stop("mount_growup");
        AudioManager.stop("mount_lvlup");
        FrameTimerManager.getInstance().remove(itweenOver);
        if (lightenEffectGo != null)
        {
            lightenEffectGo.SetActive(false);
        }
        if(updateEffcetGo != null)
        {
            updateEffcetGo.SetActive(false);
        }
        if(flyEffectGo != null)
        {
            iTween.Stop(flyEffectGo);
            flyEffectGo.SetActive(false);
        }
    }
    /// <summary>
    /// Evolution click. It refuses while clicks are locked or when needID is 0. Otherwise it stops
    /// running effects, locks clicks until the default frame timer calls ActiveClick, and sends the
    /// request. With auto-buy on, it sends sMountEvolution with 1 straight away. Without it, a
    /// known gold cost above 0 opens a confirmation whose yes also sends 1, and no cost sends 0.
    /// The button glow is shown, and delayCloseEffect hides it 0.8 s later.
    /// </summary>
    private void onEvolutionHandler(GameObject go)
    {
        if (!isCanClick)
        {
            OperateAlert.getInstance().show(LanUtil.getValue("104924"));
        }
        else if (needID == 0)
        {
            OperateAlert.getInstance().show(LanUtil.getValue("104925"));
        }
        else
        {
            stopAudioEffectHandler();
            isCanClick = false;
            // returnEvolution also clears isCanClick on most paths, so either one can lift the
            // lock.
            FrameTimerManager.getTimer("default").add(1, 1, ActiveClick);

            if (autoBuyLab.Selected)
            {
                yesHandler();
            }
            else
            {
                if (needMoney != null && needMoney.need_gold > 0)
                {
                    MyAlert.getInstance().showWindow(string.Format(LanUtil.getValue("105495"), needMoney.need_gold), yesHandler, LanUtil.getValue("105494"));
                }
                else
                {
                    AppFacade.getInstance().SendNotification("sMountEvolution", 0);
                }
            }
            if (buttonEffectGo != null)
            {
                buttonEffectGo.SetActive(true);
            }

            Invoke("delayCloseEffect", 0.8f);
        }
    }

    /// <summary>
    /// 显示充值界面
    /// </summary>
    private void ShowRechargeWindow()
    {
        // Opens PayWindow through the menuOpen notification when MainWinUtil.isOpenCharge is set;
        // otherwise it shows an alert.
        if(MainWinUtil.isOpenCharge)
        {
            ModuleParam moduleParam = new ModuleParam("PayWindow", 0, 0);          
            AppFacade.getInstance().SendNotification("menuOpen", moduleParam);
        }
        else
        {
            OperateAlert.getInstance().show(LanUtil.getValue("102219"));
        }			
    }


    /// <summary>
    /// Confirmation and auto-buy path: parameter 1, against 0 when no gold is needed.
    /// </summary>
    private void yesHandler()
    {
        AppFacade.getInstance().SendNotification("sMountEvolution", 1);
    }

    /// <summary>
    /// Grade from the last setData. loadAllMountEffect compares it against each shape's grade band.
    /// </summary>
    private int current_mount_grade = 1;
    /// <summary>
    /// Applies a MountInfoVO from the server. It first works out the unlocked shape and reloads the
    /// model only when needed. It then fills grade-dependent labels, property rows and icons from
    /// config key '&lt;grade&gt;'. A server shape of 0 is replaced by the first unlockable shape
    /// before anything reads it. While isPlayEffect is set, the grade name is left for the effect
    /// chain to change later; the flag is cleared on exit.
    /// </summary>
    public void setData(MountInfoVO infoVo)
    {
        current_mount_grade = infoVo.mount_grade;

        currentUseMountShape = infoVo.mount_shape;

        infoVo.mount_shape = infoVo.mount_shape == 0 ? mountModelList[0] : infoVo.mount_shape;


        //当前模型是空的时候
        if (currentMountShape == 0)
        {
            // Runs only when nothing is displayed yet: on the first call, or after returnEvolution
            // or delaySetModel reset the field. Otherwise the shape the user browsed to stays on
            // screen.
            trueMountShape = infoVo.mount_shape;
            currentMountShape = infoVo.mount_shape;
        }


        //找到真实的模型id
        int len = mountModelNum;
        // Scans unlock grades from the last entry down and keeps the first one the grade reaches.
        // Example: with unlock grades 1, 10 and 19, grade 12 stops at index 1 and picks that
        // shape. If no entry matches, trueMountShape keeps its previous value.
        for (int i = len - 1; i >= 0; i--)
        {
            if (infoVo.mount_grade >= mountModelLvlList[i])
            {
                trueMountShape = mountModelList[i];
                break;
            }
        }


        // The loaded model is kept only if it exists and the server shape equals the one stored by
        // the previous call; then only its Animator and attached effects are refreshed. Otherwise
        // the displayed shape, clamped to lastId, is loaded and its URL recorded once.
        int showModel;
        //_______________________
        //只有升级成功后才会刷新模型
        if (mountGo != null && infoVo.mount_shape == currentMountInfo.mount_shape)
        {
            if (mountGo.GetComponent<Animator>() != null) mountGo.GetComponent<Animator>().SetInteger("action", 0);
            loadAllMountEffect();
        }
        else
        {
            //不存在的时候才加载
            showModel = currentMountShape > lastId ? lastId : currentMountShape;
            LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath(showModel.ToString(), "mounts"), loadBodyComplete);
            if(modelUrlList.IndexOf(UrlManager.ModelPath(currentMountShape.ToString(), "mounts")) < 0)
                modelUrlList.Add(UrlManager.ModelPath(currentMountShape.ToString(),"mounts"));

        }

      
        //_________________________  
        currentMountInfo = infoVo;
        // Everything below reads from the grade's config entry. isSetDataYet is raised here, which
        // lets setMoneyLabel run.
        var detail = JsonUtil.getMiniObject(objData, infoVo.mount_grade.ToString()) as Dictionary<string, object>;
        //检测买是需要的矿石ID
        needID = JsonUtil.getInt(detail, "needDanMedicineID");
        isSetDataYet = true;
        needCount = JsonUtil.getInt(detail, "needDanMedicine"); //需要的总量

 

        // currentProperty and addProperty need at least eight entries each, one per property row.
        List<object> currentPro = detail["currentProperty"] as List<object>;
        List<object> addPro = detail["addProperty"] as List<object>;
        //成功率
        succDesLab.text = JsonUtil.getString(detail, "currentsuccessRate");
        //等阶名称
        if(!isPlayEffect)
        mountLvlLab.text = JsonUtil.getString(detail,"name");


        // The loop runs nine times, once per icon; only the first eight passes also fill property
        // rows. Icon i is lit when the grade's index is greater than i, so index 4 lights icons 0
        // to 3. Icons 3 and 6 switch between their own lit and unlit sprites.
        for (int i = 0; i < 9; i++)
        {
            if (i < nextProList.Count)
            {
                 this.currProList[i].text = proList[i]+ currentPro[i].ToString();
                 nextProList[i].text = "+ " + addPro[i].ToString();
               
            }
            featherList[i].Url = JsonUtil.getInt(detail, "index") > i ? UrlManager.ModuleAtlasPath("mount", "zuoqiLight"): UrlManager.ModuleAtlasPath("mount", "zuoqi");
            if (i == 3)
            {
                 featherList[i].Url = JsonUtil.getInt(detail, "index") > 3 ? UrlManager.ModuleAtlasPath("mount", "zuoqiLight4") : UrlManager.ModuleAtlasPath("mount", "zuoqi4");
            }
            if (i == 6)
            {
                 featherList[i].Url = JsonUtil.getInt(detail, "index") > 6 ? UrlManager.ModuleAtlasPath("mount", "zuoqiLight7") : UrlManager.ModuleAtlasPath("mount", "zuoqi7");
            }
        }
        // Stored for playEffect, which places the glow at the icon with this index.
        currentLightPointX =  JsonUtil.getInt(detail, "index");

        // Grade 90 hides every cost widget, clears the success rate and disables evolution. Every
        // other grade rebuilds the material text, both cost labels and the auto-buy checkbox, and
        // restores the saved auto-buy choice.
        if (infoVo.mount_grade == 90)//90完的时候全部给屏蔽
        {
            succDesLab.text = "";
        needDesLab.text = "[252922]" + LanUtil.getValue("104925")+ "[-]";
        mountEvolutionBtn.enable = false;
        moneylab.gameObject.SetActive(false);
        autoBuyLab.gameObject.SetActive(false);      
        moneyCost.gameObject.SetActive(false);
        copperLab.gameObject.SetActive(false);
        }
        else
        {
        succDesLab.text = "[252922]" + LanUtil.getValue("104926")+ "[-]" + "[ff0000]" + JsonUtil.getString(detail, "currentsuccessRate") + "[-]"; 
       needDesLab.text = "[252922]" + LanUtil.getValue("104927") + "[-]" + ToolUtil.makeMaterialString5(needID.ToString(), needCount, needDesLab, 2,true);
        int needcount = needCount - (int)PackListUtil.getInstance().getVoInBag(needID.ToString(), false).counts;
        
       
        setNeedMoneyLabel();
        copperLab.setText(MoneyConfig.makeMoneyString2(JsonUtil.getInt(objData, currentMountInfo.mount_grade + ".needMoney"), 1, true));  
        // copperLab is only switched on here, when materials are short and auto-buy is selected;
        // this branch has no call that hides it.
        if (needcount > 0 && autoBuyLab.Selected)
        {
            copperLab.gameObject.SetActive(true);
        }
        autoBuyLab.gameObject.SetActive(true);
        autoBuyLab.Selected = MountAndPetDataCenter.mountAutoBuy;
        moneyCost.gameObject.SetActive(autoBuyLab.Selected);
        moneylab.gameObject.SetActive(autoBuyLab.Selected); 
        }
        // mount_prop 1 shows the same label that rSitOnMount sets. Any other value shows the mount
        // label that onSitOrOffHandler checks for.
        sitOrOffBtn.setText(infoVo.mount_prop == 1 ?  LanUtil.getValue("104923") : LanUtil.getValue("104910"));
        
        // Passes the material ID, the required count and the grade's copper cost to
        // petUtils.requestMoney.
        petUtils.requestMoney(needID, needCount, JsonUtil.getInt(objData, currentMountInfo.mount_grade + ".needMoney"));

        isPlayEffect = false;
    }


    //根据现实模型与正确模型对比，决定按钮状态
    private void changeHX()
    {
        // Updates the ride button, error label and name for the displayed shape. When that shape
        // is above the unlocked one and the rider is not mounted, the button is disabled and the
        // error shown; the one exception is shape 600000001 while trueMountShape is 0. While
        // mounted, the button stays enabled, so the dismount request still goes through. The error
        // names the grade that unlocks the displayed shape, found by matching its ID in
        // mount.mountShapeID.
        if (trueMountShape < currentMountShape)
        {

            if (sitOrOffBtn.getText() == LanUtil.getValue("104910"))
            {
                if (trueMountShape == 0 && currentMountShape == 600000001)
                {
                    sitOrOffBtn.enable = true;
                    errorLab.gameObject.SetActive(false);
                }
                else
                {
                    sitOrOffBtn.enable = false;
                    errorLab.gameObject.SetActive(true);
                }
               
            }
            else
            {
                sitOrOffBtn.enable = true;
                errorLab.gameObject.SetActive(true);
            }        

            int len =( JsonUtil.getMiniObject(objData, "mount.mountShapeLvl") as List<object>).Count;
            for (int i = len - 1; i >= 0; i--)
            {
                if (currentMountShape == JsonUtil.getInt(objData, "mount.mountShapeID." + i))
                {
                    int o = JsonUtil.getInt(objData, "mount.mountShapeLvl." + i);
                    var lvl = JsonUtil.getMiniObject(objData, o.ToString()) as Dictionary<string, object>;
                    errorLab.text =string.Format(LanUtil.getValue("104928"),   JsonUtil.getString(lvl, "name"))+"[-]";
                    break;
                }

            }
        }
        else
        {
            sitOrOffBtn.enable = true;
            errorLab.text ="";
        }
        // The name comes from config key '<shape>.name'. When changeHX is called from
        // loadBodyComplete, currentMountShape is still clamped to lastId at this point.
        mountNameLab.text = JsonUtil.getString(objData, currentMountShape + ".name");

    }

    /// <summary>
    /// A locked shape gets the gray transparent shader and disables the shape switch; an unlocked
    /// one gets the unlit coloured shader and enables it. Only direct children of mountGo that have
    /// a Renderer change. Setting material gives each renderer its own material instance.
    /// </summary>
    private void changeModelColor(bool bol)
    {
        string shaderstr = "";
        if (!bol)
        {
            shaderstr = "ty/Transparent Gray";
            phantomTypeBtn.enable = false;
        }
        else
        {
            phantomTypeBtn.enable = true;
            shaderstr = "Unlit/Transparent Colored";
        }
        int  childLength = mountGo.transform.childCount;
        Renderer render;
        for (int i = 0; i < childLength; i++)
        {           
            render = mountGo.transform.GetChild(i).gameObject.renderer;
            if (render != null)
            {
                render.material.shader = Shader.Find(shaderstr);
            }
        }
        
    }

    /// <summary>
    /// New grade saved by returnEvolution when it matches an unlock grade; delaySetModel reads it
    /// 0.4 s later.
    /// </summary>
    private int tempFlag = 0;
    /// <summary>
    /// URLs of requested mount models, each recorded once; dispose releases them.
    /// </summary>
    private List<string> modelUrlList = new List<string>();
    /// <summary>
    /// Evolution click lock, cleared by ActiveClick or by returnEvolution.
    /// </summary>
    private bool isCanClick = true;
    private bool isSetDataYet = false;   
    /// <summary>
    /// Server result of an evolution; on success the new grade is written into currentMountInfo. If
    /// that grade unlocks a shape and is not 1, the method returns early and leaves the rest to
    /// delaySetModel 0.4 s later, including setData, the effect and the click unlock. For grade 1
    /// it destroys the model and resets currentMountShape so setData adopts the server shape, then
    /// continues like any other success. On failure it only shows an alert.
    /// </summary>
    public void returnEvolution(Proto51400402 msg)
    {
        autoBuyLab.Selected = MountAndPetDataCenter.mountAutoBuy;
        if (msg.eva_flag == 1)
        {
                //播放升级动画
                AudioUtil.playMountLvlUp();

                currentMountInfo.mount_grade = msg.mount_grade;
             //纠正提示用语
            OperateAlert.getInstance().show(LanUtil.getValue("104929"));

            if (mountModelLvlList.IndexOf(msg.mount_grade) != -1)
            {
                //资源由于特效前置，会写在setData前面
                tempFlag = msg.mount_grade;
                if(tempFlag != 1)
                {
                    Invoke("delaySetModel", 0.4f);
                    return;
                }
                GameObject.Destroy(mountGo);
                mountGo = null;

                trueMountShape = currentMountShape;
                currentMountShape = 0;
                Invoke("delaySetModel", 0.4f);




            }


            // The effect starts before setData, and isPlayEffect makes that setData leave
            // mountLvlLab for delaySetAmountLvl.
            playEffect(false);
            isPlayEffect = true;

        }
        else
        {
            OperateAlert.getInstance().show(LanUtil.getValue("104930"));
        }
        isCanClick = true;
        setData(currentMountInfo);
        
    }


    /// <summary>
    /// Runs 0.4 s after an evolution that unlocks a shape. For grades other than 1 it does what
    /// returnEvolution skipped: resets the displayed shape, plays the delayed variant of the effect
    /// and calls setData, which adopts the server shape. In every case it then loads the model at
    /// the unlock grade's position in mountModelLvlList, so the viewer moves to the newly unlocked
    /// shape.
    /// </summary>
    private void delaySetModel()
    {
        if (tempFlag != 1)
        {
            trueMountShape = currentMountShape;
            currentMountShape = 0;

            playEffect(true);
            isPlayEffect = true;
            setData(currentMountInfo);
        }
        setModelData(mountModelLvlList.IndexOf(tempFlag));
    }

    public bool isCreated()
    {
        // Reports the tab as created without checking iscreatedOver.
        return true;
    }

    public string getTitle()
    {
        return LanUtil.getValue("104932");
    }
    public string getEnglishTitle()
    {
        return "mounts";
    }

    //_______________________________________________________
    //一波特效
    //播放的id：坐骑等阶的id
    private int pointX = 0;
    /// <summary>
    /// isPlayEffect tells the next setData to leave mountLvlLab alone. isPlayingEffect is true from
    /// playEffect until itweenOver runs.
    /// </summary>
    private bool isPlayEffect = false;
    private bool isPlayingEffect = false;
    /// <summary>
    /// First step of the level-up chain. A glow sits on an icon for 1 s; delayShowLightenEffect
    /// then flies a point to the grade label in 0.8 s; delaySetPlaying flashes and scales that
    /// label; itweenOver ends the chain 30 frames later. Steps still pending from an earlier chain
    /// are cancelled first. The chain starts only when lightenEffectGo and updateEffcetGo are
    /// loaded.
    /// </summary>
    private void playEffect(bool isDelay = false)
    {
        isPlayingEffect = true;
        //这里的1秒是光标发光的时间，加上结果延时播放1.2秒用作动画时间
        FrameTimerManager.getInstance().remove(itweenOver);
        CancelInvoke("delayShowLightenEffect");
        CancelInvoke("delaySetPlaying");
        //播放光标的位置
        if (currentLightPointX == 9 || currentLightPointX == 0)
        {
            // Index 0 or 9 places the glow at x 85, five units right of the first icon.
            pointX = 85;
        }
        else
        {
            // Example: index 4 gives 485; with isDelay, which delaySetModel passes, it gives 400,
            // directly over icon 3 at x 380 plus 20.
            pointX = 100 * currentLightPointX + 85;
            if (isDelay)
            {
                pointX = pointX - 85;
            }
        }
        if (lightenEffectGo !=null && updateEffcetGo !=null)
        {
            lightenEffectGo.transform.localPosition = new Vector3(pointX, -455, -1f);
            lightenEffectGo.SetActive(true);
            updateEffcetGo.SetActive(false);
            Invoke("delayShowLightenEffect", 1);
        }
       
    }

    /// <summary>
    /// 播放光柱飞到进度条
    /// </summary>
    void delayShowLightenEffect()
    {
        // The point starts where the glow was and moves in local space to (346, -76) over 0.8 s.
        // The next step is invoked after the same 0.8 s.
        lightenEffectGo.SetActive(false);
            
        flyEffectGo.transform.localPosition = lightenEffectGo.transform.localPosition;

        flyEffectGo.SetActive(true);
        updateEffcetGo.SetActive(false);
        Hashtable args = new Hashtable();
        args.Add("time",0.8f);
        args.Add("islocal", true);
        args.Add("position",new Vector3(346f,-76,-1f));
        iTween.MoveTo(flyEffectGo,args);  
        Invoke("delaySetPlaying", 0.8f);
    }
    /// <summary>
    /// 给升级值播放特效
    /// </summary>
    void delaySetPlaying()
    {
            // Ends the flight and shows the flash. mountLvlLab is scaled to 1.4 over 0.4 s, with
            // its old finish callbacks replaced by delaySetAmountLvl, and itweenOver is queued 30
            // frames ahead.
            lightenEffectGo.SetActive(false);
        flyEffectGo.SetActive(false);
        iTween.Stop(flyEffectGo);
        updateEffcetGo.SetActive(true);

        TweenScale tweenScale = TweenScale.Begin(mountLvlLab.gameObject , 0.4f , Vector3.Scale(new Vector3(1.4f,1.4f,1.4f) , Vector3.one));
        tweenScale.method = UITweener.Method.EaseInOut;
        tweenScale.onFinished.Clear();
        tweenScale.onFinished.Add(new global::EventDelegate(delaySetAmountLvl));
        FrameTimerManager.getInstance().add(30, 1, itweenOver, null);
        AudioManager.play("mount_growup", false);
    }
    /// <summary>
    /// 延时刷新进阶的
    /// </summary>
    void delaySetAmountLvl()
    {
        // Writes the grade name from config once the scale tween has finished; setData skipped
        // this while isPlayEffect was set.
        if (currentMountInfo == null || currentMountInfo.mount_grade == null)
            return;
        var detail = JsonUtil.getMiniObject(objData, currentMountInfo.mount_grade.ToString()) as Dictionary<string, object>;
        if(mountLvlLab != null)
            mountLvlLab.text = JsonUtil.getString(detail, "name");
  
    }
    /// <summary>
    /// 结束Itween动画后的回调
    /// </summary>
    void itweenOver()
    {
        // Restores the label scale that the tween left at 1.4, removes itself from the frame timer
        // and clears isPlayingEffect.
        if(mountLvlLab != null)
        {
            mountLvlLab.gameObject.transform.localScale = Vector3.one;
        }
        FrameTimerManager.getInstance().remove(itweenOver);
        isPlayingEffect = false;
    }
    /// <summary>
    /// 加载坐骑模型
    /// </summary>
    /// <param name="param"></param>
    private void loadBodyComplete(LoadParam param)
    {
        // this == null uses Unity's overloaded equality, which is true once the component has been
        // destroyed. In that case the bundle is released and nothing is built.
        if (this == null)
        {
            LoadManager.getInstance().removeResource(param.url);
            return;
        }
        if (mountGo != null)
        {            
            UnityEngine.Object.Destroy(mountGo);  
            mountGo = null;
        }

        // currentMountShape is clamped to lastId only inside this method, so the asset name and
        // the pos, angle and name config keys all use the capped ID. It is restored from temp at
        // the end or on failure; loadAllMountEffect and changeHX run inside this window and see
        // the capped value.
        int temp = currentMountShape;
        currentMountShape
            = currentMountShape > lastId ? lastId : currentMountShape;
           
        mountGo
            = UnityEngine.Object.Instantiate(param.assetbundle.Load(currentMountShape.ToString(), typeof(GameObject))) as GameObject;
        // If the asset is missing from the bundle, an alert shows the shape ID and the viewer
        // stays empty, because the old model was already destroyed.
        if (mountGo == null)
        {
            OperateAlert.getInstance().show(LanUtil.getValue("104931") + currentMountShape);
            currentMountShape = temp;
            return;
        }
        
        
        // The two per-model effect fields are destroyed here; loadAllMountEffect separately
        // destroys the effects it attached earlier.
        if (effectGo != null)
        {           
            UnityEngine.Object.Destroy(effectGo);
            effectGo = null;
        }
        if (effectGo2 != null)
        {
           
             UnityEngine.Object.Destroy(effectGo2);
             effectGo2 = null;
        }
        loadAllMountEffect();

        mountGo.transform.parent = gameObject .transform;


        // Gray shading applies only when some shape is unlocked and the shown one is above it; a
        // trueMountShape of 0 is treated as unlocked.
        if (trueMountShape < currentMountShape && trueMountShape != 0)
        {
            changeModelColor(false);
        }
        else
        {
            phantomTypeBtn.enable = true;
        }
        changeHX();


        mountGo.transform.localScale = new Vector3(1, 1, 1);
        // Placement comes from config keys '<shape>.posX/posY/posZ', with x shifted by 75, and
        // angleX/Y/Z. The ID checks below then override scale, position or rotation for particular
        // shapes.
        mountGo.transform.localPosition = new Vector3(
            JsonUtil.getInt(objData, currentMountShape + ".posX") +75.0f,
            JsonUtil.getInt(objData, currentMountShape + ".posY"),
            JsonUtil.getInt(objData, currentMountShape + ".posZ"));
        mountGo.transform.eulerAngles = new Vector3(
            JsonUtil.getInt(objData, currentMountShape + ".angleX"),
            JsonUtil.getInt(objData, currentMountShape + ".angleY"),
            JsonUtil.getInt(objData, currentMountShape + ".angleZ"));


        if (mountGo.GetComponent<Animator>() != null) mountGo.GetComponent<Animator>().SetInteger("action", 0);

        //黑熊尺寸修改
        if (currentMountShape.ToString() == "600000003")
        {
            mountGo.transform.localScale = new Vector3(0.85f, 0.85f, 0.85f);
        }

        if(currentMountShape.ToString() == "600000007")
        {
            mountGo.transform.localPosition = new Vector3(310,-285.0f, -263f);
            mountGo.transform.localEulerAngles = new Vector3(16f, 125f,-10f);
            mountGo.transform.localScale = new Vector3(1, 1, 1);
        }
        if(currentMountShape.ToString() == "600000009")
        {
            mountGo.transform.localPosition = new Vector3(406, -423f, -150f);
            mountGo.transform.localEulerAngles = new Vector3(16f, 130f, -20f);
            mountGo.transform.localScale = new Vector3(1, 1, 1);
        }
        if(currentMountShape.ToString() == "600000010")
        {
            mountGo.transform.localPosition = new Vector3(349, -395.9f, -415f);
            mountGo.transform.localEulerAngles = new Vector3(16f, 130f, -20f);
            mountGo.transform.localScale = new Vector3(1, 1, 1);
        }

        // Restores the unclamped ID and releases the bundle now that the model has been
        // instantiated.
        currentMountShape = temp;
        LoadManager.getInstance().removeResource(param.url);

    }

    /// <summary>
    /// Effects attached to the current model by loadMountEffect; loadAllMountEffect destroys them
    /// at its start.
    /// </summary>
    List<GameObject> effect_list = new List<GameObject>();

    /// <summary>
    /// Picks which attach-point effects and optional parts to show for the displayed shape, based
    /// on the current grade. Each shape's band starts at num = (shape - 600000001) * 9 + 4. Grades
    /// num to num + 2 use '&lt;shape&gt;.mountPoint'; grades from num + 3 use
    /// '&lt;shape&gt;.mountPoint7' and turn parts and animators on; lower grades attach nothing.
    /// Example: shape 600000002 gives num 13, so grades 13-15 and then 16 and up.
    /// </summary>
    void  loadAllMountEffect()
    {
        //一进来就要把原来的clear掉
        if (effect_list.Count != 0)
        {
            for (int i = 0; i < effect_list.Count; i++)
            {
                UnityEngine.Object.Destroy(effect_list[i]);
            }
        }
        int num = (currentMountShape - 600000001) * 9 + 4;
        // At or above lastId the band is computed for lastId, and lastId is also written back into
        // currentMountShape.
        if (currentMountShape >= lastId)
        {
          num = (lastId - 600000001) * 9 + 4;
          currentMountShape = lastId;
         
        }

        List<object> effect_info = null;
        if (current_mount_grade >= num && current_mount_grade < num + 3)
        {
            effect_info = JsonUtil.getMiniObject(MountEvolutionConfig.getConfig(), currentMountShape + ".mountPoint") as List<object>;
            HideMountPoint(false);
            HideAnimator(false);
        }
        else if (current_mount_grade >= num + 3)
        {
            effect_info = JsonUtil.getMiniObject(MountEvolutionConfig.getConfig(), currentMountShape + ".mountPoint7") as List<object>;
            HideMountPoint(true);
            HideAnimator(true);
        }
        else //默认情况
        {
            effect_info = null;
            HideMountPoint(false);
            HideAnimator(false);
        }


        if (effect_info != null)
        {
            int i_c = effect_info.Count;
            // Each entry is [attach point, effect suffix], and an empty suffix is skipped. The
            // bundle GUI_ZQ_<suffix> loads asynchronously, and its callback receives the point and
            // the full name through customParam.
            for (int i = 0; i < i_c; i++)
            {
                List<object> one = effect_info[i] as List<object>;
                string effectName = one[1].ToString();
                if (effectName != "")
                {
                    Dictionary<string, string> customParam = new Dictionary<string, string>();
                    customParam["effectName"] = string.Format("GUI_ZQ_{0}", effectName);
                    customParam["effectPoint"] = one[0].ToString();
                    string url = UrlManager.ModelPath(string.Format("GUI_ZQ_{0}", effectName), "mounts/effects");
                    LoadManager.getInstance().LoadSceneUnity3d(url, loadMountEffect, customParam);
                }
            }
        }
    }

    /// <summary>
    /// 隐藏动画
    /// </summary>
    /// <param name="is_hide"></param>
    private void HideAnimator(bool is_hide)
    {
        // Each entry of '<shape>.animator' is a [point, child name] pair, and HideAnima receives
        // the flag unchanged. Shapes without this key are skipped.
        if (JsonUtil.getMiniObject(MountEvolutionConfig.getConfig(), currentMountShape + ".animator") != null)
        {
            List<object> animator_data = JsonUtil.getMiniObject(MountEvolutionConfig.getConfig(), currentMountShape + ".animator") as List<object>;

            for (int i = 0; i < animator_data.Count; i++)
            {
                List<object> one = animator_data[i] as List<object>;
                HideAnima((string)one[0], (string)one[1], is_hide);
            }
        }
    }

    /// <summary>
    /// 隐藏挂点
    /// </summary>
    /// <param name="is_hide"></param>
    private void HideMountPoint(bool is_hide)
    {
        // Each entry of '<shape>.point' is a [point, child name] pair passed to HidePoint; shapes
        // without this key are skipped.
        if (JsonUtil.getMiniObject(MountEvolutionConfig.getConfig(), currentMountShape + ".point") != null)
        {
            List<object> point_data = JsonUtil.getMiniObject(MountEvolutionConfig.getConfig(), currentMountShape + ".point") as List<object>;

            for (int i = 0; i < point_data.Count; i++)
            {
                List<object> one = point_data[i] as List<object>;
                HidePoint((string)one[0], (string)one[1], is_hide);
            }
        }
    }


    /// <summary>
    /// Looks up the named child of mountGo and sets its Animator's enabled to is_hide, so true
    /// turns the animation on. A missing child is ignored.
    /// </summary>
    private void HideAnima(string point,string name,bool is_hide)
    {
        Transform effectPoint = null;
        if (point == "")
        {

            effectPoint = mountGo.transform.FindChild(name);
        }
        else
        {
            effectPoint = mountGo.transform.FindChild(name);
        }

        if (effectPoint != null) effectPoint.gameObject.GetComponent<Animator>().enabled = is_hide;
    }
    /// <summary>
    /// Activates the named child of mountGo when is_hide is true and deactivates it when false. A
    /// missing child is ignored.
    /// </summary>
    private void HidePoint(string pos, string name, bool is_hide)
    {
        Transform effectPoint = null;
        if (pos == "")
        {

            effectPoint = mountGo.transform.FindChild(name);
        }
        else
        {
            effectPoint = mountGo.transform.FindChild(name);
        }

        if (effectPoint != null) effectPoint.gameObject.SetActive(is_hide);
    }



    /// <summary>
    /// 加载坐骑特效
    /// </summary>
    /// <param name="param"></param>
    public void loadMountEffect(LoadParam param)
    {
        // Callback for each bundle requested by loadAllMountEffect. The attach point is resolved
        // against mountGo: empty means the model root, rootLayer the root_renwu child, and
        // anything else a path under root_renwu. If the point is not found, a debug line is logged
        // and no effect is created.
        Dictionary<string, string> customParam = param.customParam as Dictionary<string, string>;
        string effectPoint = customParam["effectPoint"];
        string effectName = customParam["effectName"];

        Transform effectPoint_fl;

        //找挂载点

        if (effectPoint == "")
        {
            effectPoint_fl = mountGo.transform;
        }
        else if (effectPoint == "rootLayer")
        {
            effectPoint_fl = mountGo.transform.Find("root_renwu/");
        }
        else
        {
            effectPoint_fl = mountGo.transform.Find("root_renwu/" + effectPoint);

        }



        if (effectPoint_fl == null)
        {
            Debug.Log("找到不坐骑特效挂点：" + effectPoint);
            return;
        }

        // The effect is parented to the attach point at zero offset and unit scale, and recorded
        // so that the next loadAllMountEffect destroys it.
        GameObject effect = UnityEngine.Object.Instantiate(param.assetbundle.Load(effectName, typeof(GameObject))) as GameObject;
        effect.name = effectName;
        //设置位置
        effect.transform.parent = effectPoint_fl;
        effect.transform.localScale = Vector3.one;
        effect.transform.localPosition = Vector3.zero;
        effect.transform.localRotation = new Quaternion(0, 0, 0, 0);
        effect_list.Add(effect);
        //特效渲染
        EffectUtil.resetShader(effect.transform);

    }

    /// <summary>
    /// 加载圆点飞行资源
    /// </summary>
    /// <param name="param"></param>
    private void loadFlyEffectComplete(LoadParam param)
    {
        // Exits if the component was destroyed while loading. Otherwise it replaces any earlier
        // point object, parents the new one to the panel hidden, and releases the bundle;
        // delayShowLightenEffect later positions and shows it.
        if (this == null)
            return;
        if (flyEffectGo != null)
        {
            iTween.Stop(flyEffectGo);
            UnityEngine.Object.Destroy(flyEffectGo);
            flyEffectGo = null;
        }
        flyEffectGo
            = UnityEngine.Object.Instantiate(param.assetbundle.Load(flyEffectName[2])) as GameObject;

        flyEffectGo.transform.parent = transform;
        flyEffectGo.transform.localScale = Vector3.one;
        flyEffectGo.transform.eulerAngles = Vector3.zero;
        flyEffectGo.transform.localPosition = new Vector3(350f, -200, -1f);
        flyEffectGo.SetActive(false);
        LoadManager.getInstance().removeResource(param.url);
    }
    /// <summary>
    /// 加载升级时候的光柱
    /// </summary>
    /// <param name="param"></param>
    private void loadlightenEffectComplete(LoadParam param)
    {
        // Same pattern for the icon glow, which playEffect moves onto an icon and shows.
        if (this == null)
            return;
        if (lightenEffectGo != null)
        {
            UnityEngine.Object.Destroy(lightenEffectGo);
            lightenEffectGo = null;
        }
        lightenEffectGo
            = UnityEngine.Object.Instantiate(param.assetbundle.Load("GUI_zuoqi_levelUp")) as GameObject;
        
        lightenEffectGo.transform.parent = transform;
        lightenEffectGo.transform.localScale = Vector3.one;
        lightenEffectGo.transform.eulerAngles = Vector3.zero;
        lightenEffectGo.transform.localPosition = new Vector3(1, 1, -10f);
        lightenEffectGo.SetActive(false);
        LoadManager.getInstance().removeResource(param.url);
    }
    /// <summary>
    /// Creates two copies of GUI_ZQ_levelUp as standing glows at x 380 and 684 on the icon row.
    /// Their first two children get render queue 3550, which draws after Unity's standard
    /// transparent queue of 3000.
    /// </summary>
    private  void loadCompelete(LoadParam param){
        if (transform == null)
            return;

        effect_light_one = UnityEngine.Object.Instantiate(param.assetbundle.Load("GUI_ZQ_levelUp", typeof(GameObject))) as GameObject;
        effect_light_two = UnityEngine.Object.Instantiate(param.assetbundle.Load("GUI_ZQ_levelUp", typeof(GameObject))) as GameObject;
        effect_light_one.transform.GetChild(0).renderer.material.renderQueue = 3550;
        effect_light_one.transform.GetChild(1).renderer.material.renderQueue = 3550;
        effect_light_two.transform.GetChild(0).renderer.material.renderQueue = 3550;
        effect_light_two.transform.GetChild(1).renderer.material.renderQueue = 3550;

        effect_light_one.transform.parent = transform;
        effect_light_one.transform.localScale = Vector3.one;
        effect_light_one.transform.eulerAngles = Vector3.zero;
        effect_light_one.transform.localPosition = new Vector3(380f, -459f, -1f);

        effect_light_two.transform.parent = transform;
        effect_light_two.transform.localScale = Vector3.one;
        effect_light_two.transform.eulerAngles = Vector3.zero;
        effect_light_two.transform.localPosition = new Vector3(684f, -459f, -1f);
    }


    /// <summary>
    /// 加载升级爆光的时候的资源
    /// </summary>
    /// <param name="param"></param>
    private void loadUpDateEffectComplete(LoadParam param)
    {
        // Replaces the flash object and also destroys buttonEffectGo if one exists. The flash sits
        // rotated at (342, -76) by the grade label and stays hidden until delaySetPlaying.
        if (this == null)
            return;
        if (updateEffcetGo != null)
        {
            UnityEngine.Object.Destroy(updateEffcetGo);  
            updateEffcetGo = null;
        }
        if (buttonEffectGo != null)
        {
            UnityEngine.Object.Destroy(buttonEffectGo);
            buttonEffectGo = null;
        }

        updateEffcetGo
            = UnityEngine.Object.Instantiate(param.assetbundle.Load("GUI_zuoqi_jinji")) as GameObject;

        updateEffcetGo.transform.parent = transform;
        updateEffcetGo.transform.localScale = Vector3.one;
        updateEffcetGo.transform.eulerAngles = new Vector3(45f,180f,180f);
        updateEffcetGo.transform.localPosition = new Vector3(342f, -76f, -1);
        updateEffcetGo.SetActive(false);
        LoadManager.getInstance().removeResource(UrlManager.ModelPath("GUI_zuoqi_jinji", "effects/petMount"));
    }

    /// <summary>
    /// 加载升级按钮特效
    /// </summary>
    /// <param name="param"></param>
    private void loadButtonEffectComplete(LoadParam param)
    {
        // Glow over the evolution button at (895, -520), hidden until onEvolutionHandler shows it
        // for 0.8 s.
        buttonEffectGo = UnityEngine.Object.Instantiate(param.assetbundle.Load("GUI_zuoqi_button")) as GameObject;
        
        buttonEffectGo.transform.parent = transform;
        buttonEffectGo.transform.localScale = Vector3.one;
        buttonEffectGo.transform.eulerAngles = new Vector3(45f, 180f, 180f);
        buttonEffectGo.transform.localPosition = new Vector3(895f, -520, -1);
        buttonEffectGo.SetActive(false);
        LoadManager.getInstance().removeResource(UrlManager.ModelPath("GUI_zuoqi_button", "effects/petMount"));
    }
    /// <summary>
    /// 强制关闭按钮特效
    /// </summary>
    void delayCloseEffect()
    {
        // Invoked 0.8 s after each evolution click.
        if (buttonEffectGo != null) buttonEffectGo.SetActive(false);
    }


    /// <summary>
    /// True while the press that began the current drag hit the model; Update rotates only then.
    /// </summary>
    bool isHitMounter = false;

    /// <summary>
    /// Gives root_renwu under the model a 200-unit BoxCollider if it has none. It then casts a ray
    /// from the UI camera through the pointer, up to 100 units, and records a hit on an object
    /// named root_renwu as rotationObj.
    /// </summary>
    void RayHit()
    {
        if (mountGo == null) return;
        if (mountGo.transform.FindChild("root_renwu").GetComponent<BoxCollider>() == null) {
             mountGo.transform.FindChild("root_renwu").gameObject.AddComponent<BoxCollider>().size = new Vector3(200,200,200);
        }

        RaycastHit hit;
        Ray ray = UICamera.mainCamera.ScreenPointToRay(Input.mousePosition);
        //选择到了坐骑了
        if (Physics.Raycast(ray, out hit, 100) && hit.collider.gameObject.name.Equals("root_renwu"))
        {
            isHitMounter = true;
            rotationObj = hit.collider.gameObject;
        }
        else
        {
            isHitMounter = false;
        }
    }

    Touch tTouch;
    float newx;

    /// <summary>
    /// Drag to rotate. A press runs RayHit; while the button is held, each frame turns rotationObj
    /// 5 degrees about its local up axis in the direction of horizontal mouse movement. Touch does
    /// the same with the first touch's delta. The step is a fixed 5 degrees per frame, however far
    /// the pointer moved.
    /// </summary>
    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            RayHit(); 
        }
        if(isHitMounter == true && Input.GetMouseButton(0))
        {
            if (Input.GetAxis("Mouse X") > 0)
            {
                rotationObj.transform.Rotate(Vector3.up, 5f, Space.Self);
            }
            if(Input.GetAxis("Mouse X") < 0)
            {
                rotationObj.transform.Rotate(Vector3.up, -5f, Space.Self);
            }
        }
        if (Input.touchCount > 0)
        {
            tTouch = Input.GetTouch(0);
            if (tTouch.phase == TouchPhase.Began)
            {
                RayHit();
            }
            else if (isHitMounter == true && tTouch.phase == TouchPhase.Moved)
            {
                newx = tTouch.deltaPosition.x;
                if (newx < 0)
                {
                    rotationObj.transform.Rotate(Vector3.up, -5f, Space.Self);
                }
                else if(newx > 0)
                {
                    rotationObj.transform.Rotate(Vector3.up, 5f, Space.Self);
                }

            }
        }
    }
}
