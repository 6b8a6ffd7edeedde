/*
 * Runs a ticket compound window. It builds a horizontal list of recipes from the "allticket"
 * config, plus four requirement slots with lock overlays, a result icon and a price label.
 * InitShowdata defers UpdateUI, which reads the recipe named by CompoundCenter.NowCompoundCell and
 * fills the slots and needdictionary from it. Clicks compare needdictionary with bag counts before
 * sending the compound notification. The mediator registered in OnStart is removed in destroy
 * under the same name.
 */
using System.Collections.Generic;
using UnityEngine;


public class TicketCompoundWindow : BaseCompoundWindow
{

    //mediator 名字
    private const string MEDIATOR_NAME = "TicketCompoundMediator";


    //列表
    private GameObject Ticketlist;
    //格子
    private GameObject TicketGrid;

    private UIPanel roopUIpanel;

    private GameObject curBtn;


    //券需求
    private List<RoundToolImage> needbtn;
    //券需求锁
    private List<RoundToolImage> Lockicon;
    //券
    private RoundToolImage Endicon;

    private DragList dragList;


    //花费
    private UILabel GoldText;

    /// <summary>
    /// Maps each required item to the count the current recipe needs. UpdateUI rebuilds it and
    /// onClickHandler reads it to find the first item the bag lacks.
    /// </summary>
    private Dictionary<ToolVO, int> needdictionary;

    /// <summary>
    /// Blocks repeated clicks for 1.5 seconds after a click passes the recipe check; SetisBtnCD
    /// clears it through Invoke.
    /// </summary>
    private bool isBtnCD;

    protected override void OnStart()
    {
        z = -550;

        // The mediator is keyed by MEDIATOR_NAME and destroy removes it by the same name, so the
        // two calls must use the same constant.
        AppFacade.getInstance().RegisterMediator(new CompoundMediator(this, MEDIATOR_NAME));
        InitUI();

        isBtnCD = false;


    }

    public override void destroy()
    {

        LoadManager.UnloadUnusedAssets();
        AppFacade.getInstance().RemoveMediator(MEDIATOR_NAME);

        base.destroy();
    }


    //初始化内容区域
    private void InitUI()
    {



        base.InitUI();


        basebg.Url = UrlManager.ModuleAtlasPath("compound", "hc_bg1");

        name = "TicketCompoundWindow";

        GameObject btnlist = new GameObject();
        LuaButtonList t1 = btnlist.AddComponent<LuaButtonList>();
        btnlist.name = "ButtonList";
        btnlist.layer = this.content.layer;
        btnlist.transform.parent = content.transform;
        t1.setType(17, "TicketCompoundWindow", "ButtonSwitch");



        GameObject gold = UICreate.createGameObject(RightPanel, 640, -490);
        UICreate.createUISprite(gold, "money_1", -146, 0);
        UICreate.createLabelType(gold, LanUtil.getValue(262010), 124022, -105-110, 0, 1, 1, 20);
        GoldText = UICreate.createLabelType(gold, "", 132022, -90, 0, 1, 1, 20);



        // The result icon stays hidden until UpdateUI has a recipe to show.
        Endicon = UICreate.createGameObject(roundBG.gameObject, 608, -250).AddComponent<RoundToolImage>();

        UILabel quantitytxt = UICreate.createLabel(roundBG.gameObject, LanUtil.getValue(262008), 0, -200, 200, 30, 24);
        quantitytxt.pivot = UIWidget.Pivot.Center;
        quantitytxt.effectStyle = UILabel.Effect.None;
        quantitytxt.transform.localPosition = new Vector3(0, -200, 0);



        Endicon.gameObject.SetActive(false);
        Endicon.cellType = PackConfig.cellClickType.DEFAULT;
        Endicon.showItemCount = false;

        //券需求
        needbtn = new List<RoundToolImage>();
        // The four slots form a two-by-two grid. Slot i of needbtn sits at the same position as
        // slot i of Lockicon, which UpdateUI relies on when it swaps one for the other.
        needbtn.Add(UICreate.createGameObject(RightPanel, 348, -119).AddComponent<RoundToolImage>());
        needbtn.Add(UICreate.createGameObject(RightPanel, 348, -373).AddComponent<RoundToolImage>());
        needbtn.Add(UICreate.createGameObject(RightPanel, 873, -119).AddComponent<RoundToolImage>());
        needbtn.Add(UICreate.createGameObject(RightPanel, 873, -373).AddComponent<RoundToolImage>());
        for (int i = 0; i < needbtn.Count; i++)
        {
            needbtn[i].cellType = PackConfig.cellClickType.GETURL;
            needbtn[i].gameObject.SetActive(false);
            needbtn[i].showItemCount = false;
        }
        //券需求锁
        Lockicon = new List<RoundToolImage>();
        // Lock overlays cover the same four positions and are shown by default, so an empty or
        // unused slot appears locked.
        Lockicon.Add(UICreate.create<RoundToolImage>(RightPanel, 348, -119));
        Lockicon.Add(UICreate.create<RoundToolImage>(RightPanel, 348, -373));
        Lockicon.Add(UICreate.create<RoundToolImage>(RightPanel, 873, -119));
        Lockicon.Add(UICreate.create<RoundToolImage>(RightPanel, 873, -373));
        for (int i = 0; i < Lockicon.Count; i++)
        {
            Lockicon[i].gameObject.SetActive(true);
            Lockicon[i].SetLock(null, "hc_quan3");
        }


        // Each entry of the "allticket" array becomes one CompoundCell in the list built below.
        List<object> allticketlist = JsonUtil.getMiniObject(CompoundConfig.getConfig(), "allticket") as List<object>;

        dragList = new DragList(content, new Vector4(-1, -180, 216, 430), DragList.Horizontal, "dragList");
        dragList.setCell<CompoundCell>(72, 216, 1, 1, 0f, 0);
        dragList.setLocation(135, -50, 0);
        dragList.setBarVisible(false);

        dragList.depth = getParentDepth() +1;
        dragList.setListData(allticketlist);
        


        UICreate.createEffect(content, UrlManager.ModelPath("GUI_MPhechengliuti", "effects/mainUI"), 495, -235);

    }

    /// <summary>
    /// 点击事件
    /// </summary>
    protected override void onClickHandler(GameObject go)
    {
        // With no recipe selected, a prompt is shown and the method returns before the cooldown
        // starts.
        if(CompoundCenter.NowCompoundCell == null)
        {
            FloatTextControl.addCenterMulti(LanUtil.getValue(262012));
            return;
        }

        if (isBtnCD == true)
            return;

        isBtnCD = true;
        // Invoke looks the method up by name, so the string must match SetisBtnCD or the cooldown
        // never ends.
        Invoke("SetisBtnCD", 1.5f);


        // The first item whose bag count is below the need opens its detail view and nothing is
        // sent. Example: need 3 with counts 2 opens that item.
        foreach(ToolVO temptoll in needdictionary.Keys)
        {
            if(temptoll.counts < needdictionary[temptoll])
            {
                ItemDetailUtil.openDetail(PackConfig.cellClickType.GETURL, temptoll);
                return;
            }
        }

        // The clicked object's name picks the mode: 0 for CompoundBtn, 1 for allCompoundBtn. Any
        // other name sends nothing.
        if (go.name == "CompoundBtn")
        {
            AppFacade.getInstance().SendNotification("sTicketCOMPOUND", 0);
            
        }
        else if (go.name == "allCompoundBtn")
        {
            AppFacade.getInstance().SendNotification("sTicketCOMPOUND", 1);

        }
    }

    public void SetisBtnCD()
    {

        isBtnCD = false;
    }

    public override void InitShowdata()
    {
        
        // The update runs 0.1 s later, so the slots still show the previous recipe right after
        // this call.
        Invoke("UpdateUI", 0.1f);
    }
    private void UpdateUI()
    {
        // All slots go back to locked first, so a recipe with fewer needs than the last one leaves
        // no stale icons.
        for (int i = 0; i < Lockicon.Count; i++)
        {
            Lockicon[i].gameObject.SetActive(true);
            needbtn[i].gameObject.SetActive(false);
        }

        needdictionary = new Dictionary<ToolVO, int>();

        string currentname = CompoundCenter.NowCompoundCell.name;
        // Each need entry is a two-element list holding an item id and a count as text. Entry i
        // fills slot i, so a recipe can list at most four needs.
        List<object> needlist = JsonUtil.getMiniObject(CompoundConfig.getConfig(), currentname + ".need") as List<object>;

        for (int i = 0; i < needlist.Count; i++)
        {
            List<object> tempdata = needlist[i] as List<object>;
            ToolVO tempneedvo = PackListUtil.getInstance().getVoInBag(tempdata[0].ToString(),false);

            int needcount = int.Parse(tempdata[1].ToString());

            needbtn[i].Value = tempneedvo;
            needbtn[i].setPackImageDepth(getParentDepth() + 1);

            needbtn[i].SetNeedCount(tempneedvo.counts, needcount);



            // Dictionary.Add throws on a key already present, so a recipe whose entries resolve to
            // the same ToolVO stops the update here.
            needdictionary.Add(tempneedvo, needcount);

            Lockicon[i].gameObject.SetActive(false);
            needbtn[i].gameObject.SetActive(true);
        }


        // The price is shown as the raw config string, with no formatting.
        GoldText.text = JsonUtil.getString(CompoundConfig.getConfig(), currentname + ".Price");

        Endicon.Value = MoreUtil.PackVo(JsonUtil.getString(CompoundConfig.getConfig(), currentname + ".CompoundID"));

        Endicon.setPackImageDepth(getParentDepth() + 1);

        Endicon.gameObject.SetActive(true);

        // Refreshes the selected cell's red-point state once the new counts are known.
        CompoundCenter.NowCompoundCell.GetComponent<CompoundCell>().CheckRed();


    }



    //合成特效
    public override void PlayEffe()
    {
        // The compound effect plays in two stages: this one now, and PlayEffe1 0.2 s later at a
        // nearby position.
        UICreate.createEffect(content, UrlManager.ModelPath("GUI_TYbaoza", "effects/mainUI"), 455, -244);
        Invoke("PlayEffe1", 0.2f);
    }

    public void PlayEffe1()
    {

        UICreate.createEffect(content, UrlManager.ModelPath("GUI_ZThecheng", "effects/mainUI"), 485, -244);
    }
}
