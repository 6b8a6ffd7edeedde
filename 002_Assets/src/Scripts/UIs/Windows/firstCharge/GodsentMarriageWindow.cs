/*
 * A window offering three ceremony choices, each shown as a WeddingCostItem with Index 1–3.
 * OnStart sizes the window and runs InitUI, which builds the widgets and preselects choice 1.
 * SetCurrentSelected keeps selectIndex and the gray state of the three items in step. OnConfirmBtn
 * reads selectIndex after checking team leadership and copper. It then either sends
 * "sRequestMarryType" at once or, when MarryUtil.keepsakeId is non-zero, opens a MyAlert whose
 * confirm callback sends "sMendMarry". Either path ends in destroy, which releases the widgets and
 * both atlases and clears the static instance.
 */
using UnityEngine;
using msg;
using AssemblyCSharp;

//仙缘姻缘的类
public class GodsentMarriageWindow : Window 
{
    public GodsentMarriageWindow()
    {
        // The static instance is set on construction and cleared in destroy.
        instance = this;
    }

    protected override void OnStart()
    {
        setSize(970, 570);
		setBGStyle("cellbg1");
        InitUI();
    }

    private UIAtlasSimpleBg titleImage = null;
    private UIAtlasSimpleBg titleImage2 = null;
    private UIAtlasSimpleBg itemBgImage = null;
    private CustomInlayButton confirmBnt = null;
    private CustomInlayButton closeBtn = null;
    private UILabel lblText = null;

    private object data = null;
    private WeddingCostItem item1 = null;
    private WeddingCostItem item2 = null;
    private WeddingCostItem item3 = null;
    /// <summary>
    /// -1 means nothing is selected; values 1–3 match the items' Index fields.
    /// </summary>
    private int selectIndex = -1;
    public static bool isMendMarry = false;//执行的是修复仪式

    private static GodsentMarriageWindow instance = null;

    //初始化UI
    private void InitUI()
    {

        // The null checks keep a repeated InitUI from stacking duplicate titles or backgrounds.
        if (titleImage == null)
        {
            titleImage = UICreate.createUIAtlasSimpleBg(this.gameObject, UrlManager.ModuleAtlasPath("wedding", "title"), 471, 5, 957, 44);
            // CalculateNextDepth puts each title above the window's existing children.
            titleImage.depth = NGUITools.CalculateNextDepth(this.gameObject);
        }
        if (titleImage2 == null)
        {
            titleImage2 =UICreate.createUIAtlasSimpleBg(this.gameObject, UrlManager.ModuleAtlasPath("wedding", "title2"), 475, 5, 266, 44);
            titleImage2.depth = NGUITools.CalculateNextDepth(this.gameObject);            
        }
        if (itemBgImage == null)
        {
            itemBgImage = UICreate.createUIAtlasSimpleBg(this.gameObject, UrlManager.ModuleAtlasPath("firstCharge", "baseboard2"), 472, -269, 920, 498);
            itemBgImage.depth = 0;
        }

        // The three items share the same setup and differ only in x position (175, 475, 775, which
        // is 300 apart), Index and data. propId later supplies the item name shown in the confirm
        // dialog.
        GameObject itemObj = new GameObject();
        item1 = itemObj.AddComponent<WeddingCostItem>();
        itemObj.transform.parent = this.transform;
        itemObj.transform.localPosition = Vector3.zero;
        itemObj.transform.localScale = Vector3.one;
        item1.SetLocation(175, -265);
        item1.Index = 1;
        WeddingCostVO data1 = new WeddingCostVO();
        data1.weddingType = "xingfumantang";
		data1.weddingCost = LanUtil.getValue(107906);
		data1.propId = LanUtil.getValue(107909);
        item1.setData(data1);

        itemObj = new GameObject();
        item2 = itemObj.AddComponent<WeddingCostItem>();
        itemObj.transform.parent = this.transform;
        itemObj.transform.localPosition = Vector3.zero;
        itemObj.transform.localScale = Vector3.one;
        item2.SetLocation(475, -265);
        item2.Index = 2;
        WeddingCostVO data2 = new WeddingCostVO();
        data2.weddingType = "tianmishengdian";
		data2.weddingCost = LanUtil.getValue(107907);
		data2.propId = LanUtil.getValue(107910);
        item2.setData(data2);

        itemObj = new GameObject();
        item3 = itemObj.AddComponent<WeddingCostItem>();
        itemObj.transform.parent = this.transform;
        itemObj.transform.localPosition = Vector3.zero;
        itemObj.transform.localScale = Vector3.one;
        item3.SetLocation(775, -265);
        item3.Index = 3;
        WeddingCostVO data3 = new WeddingCostVO();
        data3.weddingType = "putiantongqing";
		data3.weddingCost = LanUtil.getValue(107908);
		data3.propId = LanUtil.getValue(107911);
        item3.setData(data3);

        if (confirmBnt == null)
        {
			
			// Unlike the other widgets, the confirm button is parented to this.content.
			confirmBnt = UICreate.createCustomInlayButton(this.content, "chargeBtn", "chargeBtn", "btn_select", "btn_enabled",
			                                              838, -430, OnConfirmBtn, "firstCharge", false);
            confirmBnt.fontSize = 24;
			confirmBnt.setText(LanUtil.getValue(105702),false);
            confirmBnt.setTextlabelColor(Color.white);
            confirmBnt.setTextlabelPosition(Vector3.zero);
            confirmBnt.setDepth(1);
            confirmBnt.name = "confirmbutton";
            
        }

        if (closeBtn == null)
        {
            closeBtn = UICreate.createCustomInlayButton(this.gameObject, "closeBtn", "closebtn_up", "closebtn_press", "",
                                                        940, 5, OnCloseBtn, "MyUISettings");
            closeBtn.setDepth(10);
        }

        if (lblText == null)
        {
			
			lblText = UICreate.createNormalLabel(this.gameObject, LanUtil.getValue(107901), 35, -31, 835, 50, 20);
            lblText.name = "lblText";
            lblText.color = new Color(0.2f,0.2f,0.2f);
            lblText.overflowMethod = UILabel.Overflow.ShrinkContent;
            lblText.spacingY = 5;
            lblText.depth = PopupUtil.getNewDepth();
           
        }

        // The base window's close button is hidden; closeBtn at the top right replaces it.
        this.btnClose.gameObject.SetActive(false);
        SetCurrentSelected(1);
       
    }

    /// <summary>
    /// Selecting the current index again clears the selection. Otherwise only the matching item
    /// gets SetGray(true). Example: Set(2) grays item2; calling Set(2) again ungrays all and sets
    /// selectIndex to -1, so confirm then reports that nothing is chosen. An index outside 1–3 is
    /// stored but leaves all three ungrayed.
    /// </summary>
    public void SetCurrentSelected(int index)
    {
        if (selectIndex == index)
        {
            item1.SetGray(false);
            item2.SetGray(false);
            item3.SetGray(false);
            selectIndex = -1;
        }
        else
        {
            selectIndex = index;
            if (selectIndex == item1.Index)
            {
                item1.SetGray(true);
                item2.SetGray(false);
                item3.SetGray(false);
            }
            else if (selectIndex == item2.Index)
            {
                item1.SetGray(false);
                item2.SetGray(true);
                item3.SetGray(false);
            }
            else if (selectIndex == item3.Index)
            {
                item1.SetGray(false);
                item2.SetGray(false);
                item3.SetGray(true);
            }
            else
            {
                item1.SetGray(false);
                item2.SetGray(false);
                item3.SetGray(false);
            }
        }        
    }     

    void OnCloseBtn(GameObject go)
    {
        // Closing goes through the "menuOpen" notification for this module rather than calling
        // destroy directly.
        AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("GodsentMarriageWindow",0,2,null,null));
    }

    void OnConfirmBtn(GameObject go)
    {
        // The checks run in order: teamVo.isLeager must be true, then a choice of at least 1 is
        // required, and only choice 1 needs 50000 copper. Example: copper 49999 with choice 1
        // shows the alert and returns, leaving the window open.
        if (!PlayerData.getInstance().data.teamVo.isLeager) 
        {
            OperateAlert.getInstance().show(LanUtil.getValue(110291)); //组队状态下只有队长才能发起仪式
        }
        else if (selectIndex < 1) 
        {
            OperateAlert.getInstance().show(LanUtil.getValue(110292));  //请选择一个仪式！
        }
        else 
        {
            if (selectIndex == 1)
            {
                if (PlayerData.getInstance().data.moneyData.copper < 50000)
                {
                    OperateAlert.getInstance().show(LanUtil.getValue(110293));
                    return;
                }
            }
            WeddingCostItem weddingItem = item1;
            if (selectIndex == 2) weddingItem = item2;
            if (selectIndex == 3) weddingItem = item3;
            // With a non-zero keepsake id the window stays open behind the dialog. The message
            // text key is 107914 + selectIndex, so choice 2 uses 107916. Only the dialog's confirm
            // sends the request and destroys the window.
            if (MarryUtil.keepsakeId != 0)
            {
                MyAlert.cancelEnable = true;
                MyAlert.align = NGUIText.Alignment.Left;
                MyAlert.getInstance().showWindow(string.Format(LanUtil.getValue(110294), LanUtil.getValue(107914 + selectIndex), MoreUtil.PackVo(weddingItem.data.propId).name),
                    confirm, "", null, 0, false, 24, 450, 250, 480);
            }
            else 
            {
                AppFacade.getInstance().SendNotification("sRequestMarryType", selectIndex);
                this.destroy();
            }
           
        }
    }

    /// <summary>
    /// Sends the stored selectIndex, which can still change while the dialog is open.
    /// </summary>
    private void confirm()
    {
        AppFacade.getInstance().SendNotification("sMendMarry", selectIndex);
        this.destroy();
    }
    

   /// <summary>
   /// Each widget is cleaned and nulled under a null check. Both module atlases are removed from
   /// LoadManager before the base teardown.
   /// </summary>
   public override void destroy()
    {
		if (titleImage != null)
		{
			titleImage.Clean();
			titleImage = null;
		}
		
		if (itemBgImage != null)
		{
			itemBgImage.Clean();
			itemBgImage = null;
		}
		
		
		if (titleImage2 != null)
		{
			titleImage2.Clean();
			titleImage2 = null;
		}

		if (closeBtn != null)
		{
			closeBtn.dispose();
			closeBtn = null;
		}
		if (confirmBnt != null)
		{
			confirmBnt.dispose();
			confirmBnt = null;
		}
		instance = null;
        LoadManager.getInstance().removeResource(UrlManager.ModelPath("firstCharge", "uiatlas"));
        LoadManager.getInstance().removeResource(UrlManager.ModelPath("wedding", "uiatlas"));
        base.destroy();
    }
}
