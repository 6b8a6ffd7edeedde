/*
 * Plays the chest-opening result window. It builds its labels, draw buttons and a paged list in
 * code, then runs timed coroutines: chest effects play, sparkle effects fly from the chest to item
 * slots, and the slots are filled with the drawn items. item_list and type must already be set
 * (showWindow does this) when initUI runs, because initUI starts setImage, which reads both at
 * once. A draw button sends a draw notification and destroys the window. Closing sends a treasure
 * refresh. A lazily created static instance, the static inwindow flag and TreasureWindow's statics
 * link it to the treasure screen.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using AssemblyCSharp;
using Proto;
using UnityEngine;
public class ChestOpenWindow : Window
{
 
	/// <summary>
	/// Set true once initUI has built everything and reset to false in destroy.
	/// </summary>
	private bool isCreated = false;


    /// <summary>
    /// Static, so it outlives any one window; showNewEquip empties it when the window closes.
    /// </summary>
    public static List<string> packIdList = new List<string>();

	/// <summary>
	/// 宝箱宝藏类型
	/// </summary>
	private int type;


	/// <summary>
	/// 显示获得物品信息
	/// </summary>
	private UILabel lblRecord;

	private UISprite fillBlackBg; //填充ui 底部黑色背景

    UILabel lblBtnOnce;
    UILabel lblFree;

    GameObject moneyGroup;
    /// <summary>
	/// 拥有的钱
	/// </summary>
	private UILabel lblOwnGold;
    /// <summary>
	/// 拥有的钥匙
	/// </summary>
	private UILabel lblOwnKey;
	/// <summary>
	/// 抽一次消耗
	/// </summary>
	private UILabel lblCostOnce;
	/// <summary>
	/// 抽十次消耗
	/// </summary>
	private UILabel lblCostTenTimes;
    /// <summary>
    /// 抽五十次消耗
    /// </summary>
    private UILabel lblCostFiftyTimes;

    private Button btnDrawOnce;
    private Button btnDrawTenTimes;
    private Button btnDrawFiftyTimes;

    private UISprite leftMoneyIcon;
    private UISprite rightMoneyIcon;

    private UIEffect getObj;
    private UIEffect goldBox;
    /// <summary>
    /// Rebuilt on every showMovingEffect run; each effect in it is destroyed 1.7 s after it spawns,
    /// so entries can refer to destroyed objects.
    /// </summary>
    private List<UIEffect> moveEffectList;
    private UIEffect goldBoxOpening;
    private UIEffect ringLight;

    ToolImage image;
    /// <summary>
    /// Holds at most ten slot images, one per item in item_list order, laid out by setImage in a
    /// grid five wide.
    /// </summary>
    List<ToolImage> imageList;

    /// <summary>
    /// One ToolVO per received item in item_list order, including items past the tenth that get no
    /// slot image.
    /// </summary>
    List<ToolVO> voList;

    /// <summary>
    /// Assigned by showWindow and read by setImage on its first frame, so it must be non-null
    /// before initUI.
    /// </summary>
    List<ProtoItem> item_list;

    /// <summary>
    /// Used only when type is 3, for pages of ten items; its scroll object stays inactive until
    /// setImage reveals it.
    /// </summary>
    DragList dragList;

    /// <summary>
    /// These atlas backgrounds are Cleaned one by one in destroy before the base teardown.
    /// </summary>
    UIAtlasSimpleBg key;
    UIAtlasSimpleBg moneyBg1;
    UIAtlasSimpleBg moneyBg2;

	/// <summary>
	/// sTreasurePanelInfo goes out now, while freshTime's sOpenTreasure is deferred 0.1 s by
	/// Invoke. TreasureWindow's shared centre effect is hidden here and shown again in destroy, so
	/// those two steps must stay paired.
	/// </summary>
	protected override void OnStart()
	{
        initUI();
        Invoke("freshTime", 0.1f);
        AppFacade.getInstance().SendNotification("sTreasurePanelInfo");

        if (TreasureWindow.centerFrameEffect != null)
            TreasureWindow.centerFrameEffect.gameObject.SetActive(false);
       
	}

    /// <summary>
    /// The close button stays hidden until setImage reaches its reveal step, so the window can't be
    /// closed while the animation runs.
    /// </summary>
    protected override void OnLaterStart()
    {
        base.OnLaterStart();

        btnClose.transform.localPosition = new Vector3(467, 257);
        btnClose.gameObject.SetActive(false);
    }


    /// <summary>
    /// Called as the last step of setImage; its body is empty.
    /// </summary>
    void ShowNewbie()
    {
    }





    /// <summary>
    /// setImage fills imageList before its first yield. This matters because showMovingEffect
    /// starts 0.7 s later from openChest and schedules setImageValue calls that index imageList.
    /// </summary>
    private void initUI()
    {
         
        abu.gameObject.SetActive(false);

        // Paged horizontally with page dots; the scroll object is switched off below and only
        // setImage turns it back on, for type 3.
        dragList =new DragList(gameObject,new Vector4(26, -66, 480, 250),DragList.Vertical,"dragList");
        dragList.isHorizontalPage = true;
        dragList.setCell<ChestListItem>(190,470,1,1,25,-63);
        dragList.setLocation(1,-49,0);
        dragList.showPageDot(new Vector3(-64,-215,0),30);
        dragList.depth = PopupUtil.getNewDepth();

        dragList.setBarVisible(false);
        dragList.myDragScrollList.SetActive(false);


		lblRecord = UICreate.createLabel(content, "", 28, -90, 100, 30, 20);
        lblRecord.name = "lblRecord";
        lblRecord.fontSize = 24;
        lblRecord.effectStyle = UILabel.Effect.None;
        lblRecord.pivot = UIWidget.Pivot.Center;

        // The money readouts share one group so setImage can show them all with a single SetActive
        // once the animation ends.
        moneyGroup = UICreate.createGameObject(content, 70, 0, 0);
        moneyGroup.name = "moneyGroup";
        moneyGroup.SetActive(false);


        lblOwnGold = UICreate.createLabel(moneyGroup, "", 0, 0, 100, 30, 20);
        lblOwnGold.pivot = UIWidget.Pivot.Right;
        lblOwnGold.transform.localPosition = new Vector3(416, -198);
        lblOwnGold.fontSize = 20;
        lblOwnGold.effectStyle = UILabel.Effect.None;
        lblOwnKey = UICreate.createLabel(moneyGroup, "", 0, 0,  100, 30, 20);
        lblOwnKey.pivot = UIWidget.Pivot.Right;
        lblOwnKey.transform.localPosition = new Vector3(416, -226);
        lblOwnKey.fontSize = 20;
        lblOwnKey.effectStyle = UILabel.Effect.None;
        // The key count is read once here from the pack entry for that item id, and gold from
        // player data; this class doesn't refresh either label later.
        lblOwnKey.text = PackListUtil.getInstance().getDragInfoVO("204000004", true).counts.ToString();
        lblOwnGold.text = PlayerData.getInstance().data.moneyData.gold.ToString();



        UISprite moneyIcon = UICreate.createMoneyIcon(moneyGroup, 3, 293, -196, -0.01f, 0);
        moneyIcon.depth = 2;
        moneyIcon.name = "moneyIcon";
        moneyBg1 = UICreate.createUIAtlasSimpleBg(moneyGroup, UrlManager.ModuleAtlasPath("treasure", "bb1"), 348, -196, 146, 26, 0);
        moneyBg2 = UICreate.createUIAtlasSimpleBg(moneyGroup, UrlManager.ModuleAtlasPath("treasure", "bb1"), 348, -226, 146, 26, 0);
        key = UICreate.createUIAtlasSimpleBg(moneyGroup, UrlManager.ModuleAtlasPath("treasure", "mini_key"), 289, -226, 1, 1, 0);
        key.depth = 1;



        // A half-transparent 2000×1000 black sprite at depth -1 dims whatever lies behind the
        // window.
        fillBlackBg = UICreate.createUISprite(imageContain, "black_bg", 0, 0);
        fillBlackBg.SetDimensions(2000, 1000);
        fillBlackBg.alpha = 0.5f;
        fillBlackBg.depth = -1;


        //抽一次按钮
        btnDrawOnce = UICreate.createButton(content, "", -188, -206, 154, 56, 28);

        btnDrawOnce.gameObject.AddComponent<ButtonAvailableUtil>();
        btnDrawOnce.name = "btnDrawOnce";
        btnDrawOnce.setSize(155, 60);
        btnDrawOnce.setDepth(1);
        btnDrawOnce.styleName = "Button_yellow";
        btnDrawOnce.onClick = (GameObject go) =>
        {
			inwindow = true;
            // A pending free draw is used up here: the shared flag is cleared before sFreeDraw is
            // sent, so a later click sends sDrawOnce instead.
            if (TreasureWindow.freeDraw)
            {
                TreasureWindow.freeDraw = false;
                AppFacade.getInstance().SendNotification("sFreeDraw");
            }
            else
                AppFacade.getInstance().SendNotification("sDrawOnce");

            

            
			destroy();
        };
        // All three draw buttons start hidden; setImage shows them and sets their positions, which
        // differ for single and multiple draws.
        btnDrawOnce.gameObject.SetActive(false);
        lblBtnOnce = UICreate.createLabel(btnDrawOnce.gameObject, LanUtil.getValue(110414), -64, 0, 100, 30, 20);
        lblBtnOnce.effectStyle = UILabel.Effect.None;
        lblBtnOnce.depth = 2;
        // lblFree shares the once button with lblBtnOnce and starts hidden.
        lblFree = UICreate.createLabel(btnDrawOnce.gameObject, LanUtil.getValue(101202), -26, 0, 100, 30, 20);
        lblFree.name = "lblFree";
        lblFree.effectStyle = UILabel.Effect.None;
        lblFree.depth = 4;
        lblFree.fontSize = 24;
        lblFree.gameObject.SetActive(false);

        //抽十次按钮
        btnDrawTenTimes = UICreate.createButton(content, "", 144, -206, 154, 56, 28);
        btnDrawTenTimes.gameObject.AddComponent<ButtonAvailableUtil>();
        btnDrawTenTimes.setSize(155, 60);
        btnDrawTenTimes.name = "btnDrawTenTimes";
        btnDrawTenTimes.setDepth(1);
        btnDrawTenTimes.styleName = "Button_yellow";
        btnDrawTenTimes.onClick = (GameObject go) =>
        {
			inwindow = true;
            AppFacade.getInstance().SendNotification("sDrawTenTimes");

            destroy();
        };
        btnDrawTenTimes.gameObject.SetActive(false);
        btnDrawFiftyTimes = UICreate.createButton(content, "", 224, -206, 154, 56, 28);
        btnDrawFiftyTimes.gameObject.AddComponent<ButtonAvailableUtil>();
        btnDrawFiftyTimes.setSize(155, 60);
        btnDrawFiftyTimes.name = "btnDrawFiftyTimes";
        btnDrawFiftyTimes.setDepth(1);
        btnDrawFiftyTimes.styleName = "Button_yellow";
        btnDrawFiftyTimes.onClick = (GameObject go) =>
        {
			inwindow = true;
            AppFacade.getInstance().SendNotification("sDrawFiftyTimes");

            destroy();
        };
        btnDrawFiftyTimes.gameObject.SetActive(false);
        UILabel btnTentimes = UICreate.createLabel(btnDrawTenTimes.gameObject, LanUtil.getValue(110415), -64, 0, 100, 30, 20);
        btnTentimes.effectStyle = UILabel.Effect.None;
        btnTentimes.depth = 2;

        UILabel btnFifty = UICreate.createLabel(btnDrawFiftyTimes.gameObject, LanUtil.getValue(110416), -64, 0, 100, 30, 20);
        btnFifty.effectStyle = UILabel.Effect.None;
        btnFifty.depth = 2;
       



        // Cost labels copy TreasureWindow's static costs once, at build time. Their right pivot at
        // x=33 puts each number to the left of the button's money icon at x=53.
        lblCostOnce = UICreate.createLabel(btnDrawOnce.gameObject, "", 0, 0, 100, 30, 20);
        lblCostOnce.depth = 2;
        lblCostOnce.name = "lblMoneyOnce";
        lblCostOnce.effectStyle = UILabel.Effect.None;
        lblCostOnce.pivot = UIWidget.Pivot.Right;
        lblCostOnce.transform.localPosition = new Vector3(33, 0);
        lblCostOnce.text = TreasureWindow.costOnce.ToString();
        lblCostTenTimes = UICreate.createLabel(btnDrawTenTimes.gameObject, "", 0, 0, 100, 30, 20);
        lblCostTenTimes.depth = 2;
        lblCostTenTimes.name = "lblMoneyTentimes";
        lblCostTenTimes.effectStyle = UILabel.Effect.None;
        lblCostTenTimes.text = TreasureWindow.costTenTimes.ToString();
        lblCostTenTimes.pivot = UIWidget.Pivot.Right;
        lblCostTenTimes.transform.localPosition = new Vector3(33, 0);
        lblCostFiftyTimes = UICreate.createLabel(btnDrawFiftyTimes.gameObject, "", 0, 0, 100, 30, 20);
        lblCostFiftyTimes.depth = 2;
        lblCostFiftyTimes.name = "lblMoneyFiftytimes";
        lblCostFiftyTimes.effectStyle = UILabel.Effect.None;
        lblCostFiftyTimes.text = TreasureWindow.costFiftyTimes.ToString();
        lblCostFiftyTimes.pivot = UIWidget.Pivot.Right;
        lblCostFiftyTimes.transform.localPosition = new Vector3(33, 0);


        leftMoneyIcon = UICreate.createMoneyIcon(btnDrawOnce.gameObject, 3, 53, 2, -0.01f, 0);
        leftMoneyIcon.depth = 2;
        leftMoneyIcon.SetDimensions(28, 22);
        leftMoneyIcon.name = "leftMoneyIcon";

        rightMoneyIcon = UICreate.createMoneyIcon(btnDrawTenTimes.gameObject, 3, 53, 2, -0.01f, 0);
        rightMoneyIcon.depth = 2;
        rightMoneyIcon.SetDimensions(28, 22);
        rightMoneyIcon.name = "rightMoneyIcon";

        // rightMoneyIcon is reassigned here, so the field ends up holding the fifty-draw icon; the
        // ten-draw icon is only reachable through the hierarchy.
        rightMoneyIcon = UICreate.createMoneyIcon(btnDrawFiftyTimes.gameObject, 3, 53, 2, -0.01f, 0);
        rightMoneyIcon.depth = 2;
        rightMoneyIcon.SetDimensions(28, 22);
        rightMoneyIcon.name = "rightMoneyIcon2";



        // Timeline from this frame: opening effect at 0 s, sparkles from 0.7 s, gold box and ring
        // light at 1.1 s, and setImage's first reveal at 1.7 s.
        StartCoroutine(openChest());

        StartCoroutine(setImage());
    
       
        isCreated = true;
    }


    /// <summary>
    /// Invoked by name from OnStart, so renaming it would break that Invoke string.
    /// </summary>
    public void freshTime()
    {
        AppFacade.getInstance().SendNotification("sOpenTreasure");
    }
    /// <summary>
    /// type 1 is a single draw laid out around one slot. Type 3 builds five pages of ten, so it
    /// needs at least 50 items. Any other type uses the ten-slot grid and expects ten items.
    /// </summary>
    public void showWindow(List<ProtoItem> item_list,int type)
    {
        this.item_list = item_list;
        this.type = type;
        show();

    }

    /// <summary>
    /// The flying sparkles start 0.7 s into the opening effect, and the static gold box and ring
    /// light appear 0.4 s after that.
    /// </summary>
    IEnumerator openChest()
    {

        goldBoxOpening = UICreate.createEffect(content, UrlManager.ModelPath("GUI_baoXiangOpening", "effects/treasureEffect"), 38, 185, -1f, null, true);
        yield return new WaitForSeconds(0.7f);
        StartCoroutine(showMovingEffect());

        yield return new WaitForSeconds(0.4f);
        goldBox = UICreate.createEffect(content, UrlManager.ModelPath("GUI_GoldBox", "effects/treasureEffect"), 38, 207, 0, null, true);
        ringLight = UICreate.createEffect(content, UrlManager.ModelPath("GUI_RingLight", "effects/treasureEffect"), 38, 207, -3, null, true);

    }

   


    /// <summary>
    /// For type 1 one effect flies to the single slot. Otherwise ten effects fly in a random order,
    /// one to each grid slot, and each schedules its slot's reveal.
    /// </summary>
    IEnumerator showMovingEffect()
    {
        moveEffectList = new List<UIEffect>();
        if (type == 1)
        {
            // Picks one of five three-point paths; each starts a little further right and higher
            // than the last, and every one ends at (28,-7), the slot setImage gives imageList[0]
            // for type 1.
            int i = UnityEngine.Random.Range(0, 5);
            List<Vector3> f = new List<Vector3>();
            if (i==0)
            {
                f.Add(new Vector3(20,260,-4));
                f.Add(new Vector3(14, 320, -4));
                f.Add(new Vector3(28, -7, -4));

            }
            else if(i==1)
            {
                f.Add(new Vector3(40, 270, -4));
                f.Add(new Vector3(24, 320, -4));
                f.Add(new Vector3(28, -7, -4));
            }
            else if (i == 2)
            {
                f.Add(new Vector3(60, 280, -4));
                f.Add(new Vector3(34, 320, -4));
                f.Add(new Vector3(28, -7, -4));
            }
            else if (i == 3)
            {
                f.Add(new Vector3(80, 290, -4));
                f.Add(new Vector3(44, 320, -4));
                f.Add(new Vector3(28, -7, -4));
            }
            else if (i == 4)
            {
                f.Add(new Vector3(100, 300, -4));
                f.Add(new Vector3(54, 320, -4));
                f.Add(new Vector3(28, -7, -4));
            }
            // Spawned inactive and switched on after 0.1 s; the tween then takes 0.8 s, so it
            // lands at about 1.6 s, just before setImage fills the slot at 1.7 s.
            UIEffect tEffect = UICreate.createEffect(content, UrlManager.ModelPath("GUI_GoldBoxMoving", "effects/treasureEffect"), 38, 207, -4, null, true);
            tEffect.gameObject.SetActive(false);
            yield return new WaitForSeconds(0.1f);
            tEffect.gameObject.SetActive(true);
            iTween.MoveTo(tEffect.gameObject, iTween.Hash(
            "path", f.ToArray(),
            "time", 0.8f,
            "islocal", true,
            "easeType", iTween.EaseType.easeInSine,
            "movetopath", false));

            moveEffectList.Add(tEffect);

            Destroy(tEffect.gameObject, 1.7f);
        }
        else
        {
            int countMove = 0;
            List<int> countList = new List<int>();
            int index;

            // Draws slot numbers 1 to 10 without repeats; a repeated draw loops again at once
            // without waiting, so each pass that yields uses a new slot.
            while (countList.Count < 10)
            {

                int num = UnityEngine.Random.Range(1, 11);
                // Find returns the default 0 when num isn't in the list. Because num is never 0,
                // any nonzero result means the number is already used.
                index = countList.Find(i => i == num);
                if (index != 0)
                {
                    continue;
                }
                countList.Add(num);

                List<Vector3> path = new List<Vector3>();
                // Path for num=7, where (num-1)%5 is 1 and (num-1)/5 is 1: start (20,230), mid
                // (-23,320) by integer division of -47/2, end (-67,-110). That end point equals
                // setImage's grid position for t=6.
                path.Add(new Vector3((num - 1) % 5 * 20, 370 - 20 * num, -4));
                path.Add(new Vector3(((num - 1) % 5 * 115 - 162) / 2, 320, -4));
                path.Add(new Vector3(-162 + (num - 1) % 5 * 95, -15 - (num - 1) / 5 * 95, -4));
                UIEffect tEffect1 = UICreate.createEffect(content, UrlManager.ModelPath("GUI_GoldBoxMoving", "effects/treasureEffect"), 38, 207, -4, null, true);
                tEffect1.gameObject.SetActive(false);
                yield return new WaitForSeconds(0.01f);
                tEffect1.gameObject.SetActive(true);
                iTween.MoveTo(tEffect1.gameObject, iTween.Hash(
                "path", path.ToArray(),
                "time", 0.8f,
                "islocal", true,
                "easeType", iTween.EaseType.easeInSine,
                "movetopath", false));
                moveEffectList.Add(tEffect1);
                // setImageValue waits 0.8 s, the same as the tween time, so each slot fills as its
                // sparkle arrives.
                StartCoroutine(setImageValue(num - 1));
                Destroy(tEffect1.gameObject, 1.7f);
                // After every slot except the last, the wait is 0.03 s when the roll is at least
                // 0.7 and fewer than three such rolls have happened so far, otherwise 0.3 s. So at
                // most two gaps are short.
                if (countList.Count < 10)
                {
                    float rate = UnityEngine.Random.Range(0f, 1f);
                    if (rate >= 0.7f)
                        countMove = countMove + 1;
                    yield return new WaitForSeconds((rate >= 0.7f && countMove <= 2) ? 0.03f : 0.3f);
                }


            }

        }
    }

  

    /// <summary>
    /// Converts every received item to a ToolVO and builds the slot images on its first frame, then
    /// reveals the result in timed steps: 1.7 s for a single draw, and 2.9 s plus 0.2 s more for
    /// type 3 when more than one item is drawn.
    /// </summary>
    IEnumerator setImage()
    {
        voList = new List<ToolVO>();
        imageList = new List<ToolImage>();








        for(int t=0;t<item_list.Count;t++)
        {
            ToolVO toll = MoreUtil.getVoById(item_list[t].id.ToString());
            // The bind flag comes from the received item and is not taken from the looked-up
            // template.
            toll.bind = item_list[t].bind;


            // Equipment also gets its polish attributes copied from the received equipment data.
            if ((toll as EquipVO) != null)
            {
                setSuperInfo(toll as EquipVO,item_list[t].equipment);
            }

            voList.Add(toll);

            // Only the first ten items get a slot. With t as the index, the grid is 95 apart:
            // t=0..4 sit on row y=-15 and t=5..9 on row y=-110. For example, t=7 lands at
            // (28,-110).
            if(t<10)
            {
                GameObject items = new GameObject("item" + t.ToString("D2"));
                items.transform.parent = content.transform;

                ToolImage image = items.AddComponent<ToolImage>();
                image.cellType = PackConfig.cellClickType.DEFAULT;
                image.showItemCount = false;
                image.setSize(PackUtil.packImageWidth, PackUtil.packImageHeight);
                image.setLocation(-162 + (t) % 5 * 95, -15 - (t) / 5 * 95, 0);
                image.setDepth(3);


                


                imageList.Add(image);
            }

           
        }


        // Moves the single-draw slot to (28,-7), where every type 1 sparkle path ends.
        if (type == 1)
            imageList[0].setLocation(28, -7, 0);

        if(type==3)
        {
            List<object> objList = new List<object>();

            for (int i = 0; i < 5; i++)
            {
                List<ToolVO> listToll = new List<ToolVO>();
                // Page i takes voList[10*i] to voList[10*i+9], so five pages use indices 0 to 49.
                for (int k = i*10; k < i * 10+10; k++)
                { 
                    listToll.Add(voList[k]);
                }
                objList.Add(listToll);
            }
            dragList.setListData(objList);
        }


        
        yield return new WaitForSeconds(1.5f);
        if (type == 1)
        {
            // The colour index comes from the item config. The label is the record prefix, then
            // the QuasInt entry for that colour closed by "]", then the name and NGUI's "[-]"
            // colour end tag.
            int qua = int.Parse(JsonUtil.getString(PackConfig.getItemByID(voList[0].id.ToString()), "color"));
            string name = JsonUtil.getString(PackConfig.getItemByID(voList[0].id.ToString()), "name");
            lblRecord.text = LanUtil.getValue(110417) + ToolUtil.QuasInt[qua] + "]" + name + "[-]";


          
        }

        yield return new WaitForSeconds(0.2f);



        // A single draw gets its slot filled here at 1.7 s, and its buttons are placed higher
        // (y=-150) than those for multiple draws.
        if (type==1)    //单抽
        {
            imageList[0].Value = voList[0];
            btnClose.gameObject.SetActive(true);
            btnDrawOnce.gameObject.SetActive(true);
            btnDrawTenTimes.gameObject.SetActive(true);
            btnDrawOnce.transform.localPosition = new Vector3(-188, -150);
            btnDrawTenTimes.transform.localPosition = new Vector3(17, -150);
            btnDrawFiftyTimes.gameObject.SetActive(true);
            btnDrawFiftyTimes.transform.localPosition = new Vector3(224, -150);
            moneyGroup.SetActive(true);
        }
        else    //多抽
        {

            // Multiple draws wait 1.2 s more, which leaves time for the staggered sparkles to
            // land, before the buttons appear at y=-215.
            yield return new WaitForSeconds(1.2f);

            btnClose.gameObject.SetActive(true);
            btnDrawOnce.gameObject.SetActive(true);
            btnDrawTenTimes.gameObject.SetActive(true);
            btnDrawOnce.transform.localPosition = new Vector3(-188, -215);
            btnDrawTenTimes.transform.localPosition = new Vector3(17, -215);
            btnDrawFiftyTimes.gameObject.SetActive(true);
            btnDrawFiftyTimes.transform.localPosition = new Vector3(224, -215);
            moneyGroup.SetActive(true);

            // Type 3 swaps the grid for the paged list: the list is shown first, and 0.2 s later
            // the ten grid images are hidden.
            if(type==3)
            {
                dragList.myDragScrollList.SetActive(true);
                yield return new WaitForSeconds(0.2f);
                for (int i = 0; i < imageList.Count; i++)
                {
                    imageList[i].gameObject.SetActive(false);
                }
            }


        }

        ShowNewbie();
    }

    /// <summary>
    /// Copies each polish entry of the received equipment into a new superInfo list, replacing
    /// whatever the VO held before.
    /// </summary>
    private void setSuperInfo(EquipVO equip, ProtoEquip data)
    {
        equip.superInfo = new List<EquipWashGroupVO>();
        for (int i = 0; i < data.extras_attr.equip_polish_info.Count; i++)
        {
            EquipWashGroupVO vo = new EquipWashGroupVO();
            vo.attribute_type = data.extras_attr.equip_polish_info[i].attr_type;
            vo.color = data.extras_attr.equip_polish_info[i].color;
            vo.currPro = data.extras_attr.equip_polish_info[i].cur_value;
            vo.index = data.extras_attr.equip_polish_info[i].lock_index;

            // Min and max come from the intensify config entry for this attribute type; when it is
            // missing, both keep their defaults.
            List<object> miniObj = JsonUtil.getMiniObject(IntensifyConfig.getConfig(), "13.ex_proper_data." + vo.attribute_type) as List<object>;
            if (miniObj != null)
            {
                vo.minPro = Convert.ToInt32(miniObj[0]);
                vo.maxPro = Convert.ToInt32(miniObj[1]);
            }
            equip.superInfo.Add(vo);
        }
    }

    /// <summary>
    /// Fills one slot after 0.8 s, the same length as the sparkle tween; index must be below
    /// imageList.Count.
    /// </summary>
    IEnumerator setImageValue(int index)
    {
        yield return new WaitForSeconds(0.8f);
        imageList[index].Value = voList[index];
    }




    /// <summary>
    /// Undoes OnStart's hiding of the centre frame effect and clears inwindow. It Cleans the three
    /// atlas backgrounds and nulls them, so a repeat call skips them, then releases the treasure
    /// atlas resource before the base teardown.
    /// </summary>
    public override void destroy()
    {
        if (TreasureWindow.centerFrameEffect != null)
            TreasureWindow.centerFrameEffect.gameObject.SetActive(true);

        inwindow = false;

        if (this.key != null)
        {
            key.Clean();
            key = null;
        }

        if (this.moneyBg1 != null)
        {
            moneyBg1.Clean();
            moneyBg1 = null;
        }

        if (this.moneyBg2 != null)
        {
            moneyBg2.Clean();
            moneyBg2 = null;
        }

        LoadManager.getInstance().removeResource(UrlManager.ModelPath("treasure", "uiatlas"));

         
        base.destroy();
        isCreated = false;
    }


    /// <summary>
    /// Created on demand by getInstance and set back to null in onClose.
    /// </summary>
    public static ChestOpenWindow instance = null;

    /// <summary>
    /// Static flag set by the draw buttons and cleared in destroy.
    /// </summary>
    public static bool inwindow = false;


    /// <summary>
    /// Lazily creates a GameObject named ChestOpenWindow carrying this component, and returns the
    /// same instance until onClose clears it.
    /// </summary>
    public static ChestOpenWindow getInstance()
    {
        if (instance == null)
        {
            GameObject gameObject = new GameObject();
            instance = gameObject.AddComponent<ChestOpenWindow>();
            gameObject.name = "ChestOpenWindow";
        }

        return instance;
    }

    /// <summary>
    /// Does nothing when the instance was already cleared. Otherwise it asks for a treasure
    /// refresh, empties packIdList, clears the singleton and only then destroys the window.
    /// </summary>
    public override void onClose(GameObject gameobject)
    {
       
        if (instance == null)
            return;
        AppFacade.getInstance().SendNotification("sOpenTreasure");
        showNewEquip();
        instance = null;
        destroy();

    }

    /// <summary>
    /// Walks packIdList and then clears it; the loop body is empty, so the only effect is emptying
    /// the list.
    /// </summary>
    public static void showNewEquip()
    {
        foreach (string packId in packIdList)
        {
        }
        packIdList.Clear();
    }


}
