/*
 * Shows a festival exchange window: a drag list with one row per exchange entry, where each row
 * shows the reward item, owned versus needed count, how many exchanges are left and an exchange
 * button. SetOpenData stores the activity id and loads the entries from TaskDailyManager. InitUI
 * builds the list and fills it only if those entries are already loaded. A row's button sends an
 * "sGetFestivalRechange" notification carrying an ExchangeItem message. When "rUpdateFestivalDrag"
 * arrives, the registered mediator calls UpdataList, which reloads the entries and refreshes each
 * existing cell's counts in place without rebuilding the list.
 */
using UnityEngine;
using System.Collections.Generic;
using AssemblyCSharp;
using System.Linq;

/// <summary>
/// 节日兑换
/// </summary>
public class FestivalBuffExcharge : SubWindow {

	private FestivalExchargeMediaor festivalExchargeMediaor;
	private string des = null;
    private AssemblyCSharp.DragList m_draglist;
    private GameObject DragP;
	private int posY = 0;
	private FestivalBuffData m_panelData;
	private string m_id;
    private List<ExchangeData> listE;
	
	protected override void OnStart(){
		 base.OnStart ();
		// The mediator is registered here and removed by name in destroy, so the pair must stay
		// matched.
		festivalExchargeMediaor=new FestivalExchargeMediaor(this);
		AppFacade.getInstance().RegisterMediator(festivalExchargeMediaor);
		InitUI ();
	}
	private TileList m_titleList;
	public void  InitUI(){
        setSize(600, 444);
		z = -550;
		updateReaderQ (3410);
		abt = LanUtil.getValue (102154);
		UISprite bg = UICreate.createUISprite (gameObject, "board9", 0, 0);
        bg.SetDimensions(576, 400);
        bg.transform.localPosition = new Vector3(300, -211);
        // The list is parented to the window's content and clipped to the given rectangle.
        m_draglist = new DragList(content, new Vector4(0, -135, 578, 383), DragList.Horizontal, "dragList");
        m_draglist.setLocation(298, -7, 0);
        m_draglist.setCell<FestivalExllCell>(115, 562, 1, 1);
        m_draglist.setBarVisible(false);
        m_draglist.depth = PopupUtil.getNewDepth();
        m_draglist.onComplete = this.onComplete;
        // If SetOpenData has not run yet, the list stays empty because nothing else fills it
        // later.
        if (listE != null)
        {
            // The typed entries are re-typed as a list of object before being handed to the drag
            // list.
            m_draglist.setListData(listE.ToArray<object>().ToList<object>());
        }


	
	}

    private void onComplete(GameObject obj)
    {
        
    }

	public override void SetOpenData (object data){
        // InitList replaces this empty list straight away with the manager's list for the id.
        listE = new List<ExchangeData>();
        m_id = data.ToString();
        InitList(m_id);
	}

    private void InitList(string id)
    {
        listE = TaskDailyManager.GetInstance().ReturnListEx(id);
    }

    public  void UpdataList(string id)
    {
        // Reloads using the id stored by SetOpenData.
        listE = TaskDailyManager.GetInstance().ReturnListEx(m_id);
        if (m_draglist != null)
        {
            if (listE != null)
            {
                // Cells are matched to entries by index, so the reloaded list must be in the same
                // order and at least as long as the cell list.
                for (int i = 0; i < m_draglist.getTileList.cellList.Count; i++)
                {
                    FestivalExllCell m_cell = m_draglist.getTileList.cellList[i] as FestivalExllCell;
                    m_cell.UpdataCount(listE[i]);
                }
            }
            
        }
    }

	public override void destroy (){
		/**释放资源*/
		base.destroy();
		// The string equals FestivalExchargeMediaor.NAME, which is the name it was registered
		// under.
		AppFacade.getInstance().RemoveMediator("FestivalExchargeMediaor");
	}
	

}

public class FestivalExllCell : AssemblyCSharp.DragListCell
{
    ///名字
    private UILabel m_lableName;
    /// 可以领取提示
    private UILabel m_labelCanGet;
    UIAtlasImage m_iconSpr;
    private UILabel m_costLabel;
    private Button m_exButton;
    public ExchangeData m_rData;
    private UISprite sprBg;
    
    private ToolImage m_image;
    public string m_taskId;

    protected override void createChildren()
    {
        base.createChildren();
        GameObject cellContent = UICreate.createGameObject(gameObject, 0, 0);
        sprBg = UICreate.createUISprite(cellContent, "board6", 0, 0);
        sprBg.SetDimensions(556,106);
        m_lableName = UICreate.createLabelType(cellContent, "", 116, -164, 29, 170, 30, 24);
        m_lableName.effectStyle = UILabel.Effect.Outline;
        m_lableName.name = "name";
        UILabel plusTip = UICreate.createLabelType(cellContent, LanUtil.getValue(102153), 101, 170, -32, 1, 1, 20);
        plusTip.name = "plusTip";
        m_labelCanGet = UICreate.createLabelType(cellContent, "", 116, 249, -32, 1, 1, 20);
        m_labelCanGet.pivot = UIWidget.Pivot.Left;
        m_labelCanGet.name = "plusCount";

        //物品格子
        m_image = UICreate.create<ToolImage>(cellContent, 0, 0);
        m_image.setPackImageDepth(3);
        m_image.setSize(72, 72);
        m_image.setLocation(-221, 0);
        m_image.cellType = PackConfig.cellClickType.DEFAULT;

        //数量
        m_costLabel = UICreate.createLabelType(cellContent, "", 116, -129, -10, 1, 1, 24);
        m_costLabel.pivot = UIWidget.Pivot.TopLeft;

        m_exButton = UICreate.createButton(sprBg.gameObject, LanUtil.getValue("102152"), 179, 12, 154, 56, 28);
        m_exButton.setDepth(2);
        m_exButton.onClick = OnClickThis;

    }

    private void OnClickThis(GameObject go)
    {
        // Shortage of items is checked before remaining exchanges, so with 3 of 5 items and 0
        // exchanges left the shortage message is shown.
        if (m_rData.m_haveItemCount < m_rData.m_needCount)
        {
            FloatTextControl.Show(LanUtil.getValue("102156"));
        }else{
            if (m_rData.m_leftCount > 0)
            {
                //兑换

                msg.ExchangeItem msg = new msg.ExchangeItem();
                // int.Parse and double.Parse throw if the stored id strings are not numeric.
                msg.id = int.Parse(m_rData.m_Aid);
                msg.itemId = double.Parse( m_rData.m_itemId);
                // Only the request is sent here; the displayed counts change when the drop-update
                // notification later triggers UpdataList.
                AppFacade.getInstance().SendNotification("sGetFestivalRechange", msg);

            }else{
                FloatTextControl.Show(LanUtil.getValue(102155));
            }
        }
    }

    protected override void setData(object data)
    {
         m_rData = data as ExchangeData;
         // Data of any other type leaves the cell untouched.
         if (m_rData == null)
             return;
         UpdataCount(m_rData);

        SetNormalInfo();
    }

    /// <summary>
    /// 刷新数据显示
    /// </summary>
    /// <param name="dataL"></param>
    public void UpdataCount(ExchangeData dataL)
    {
        m_rData = dataL;
        // For example, 3 owned of 5 needed shows "3/5".
        m_costLabel.text = string.Format("{0}/{1}", m_rData.m_haveItemCount, m_rData.m_needCount);
        // The bracketed hex prefix is an NGUI color tag applied to the remaining count.
        m_labelCanGet.text ="[ffe600]"+ m_rData.m_leftCount.ToString();
        // The button is grayed by the same two tests OnClickThis uses, so its look matches what a
        // click will do.
        if (m_rData.m_haveItemCount < m_rData.m_needCount)
        {
            m_exButton.SetBtnGray(true);
        }
        else {
            if (m_rData.m_leftCount > 0)
            {
                m_exButton.SetBtnGray(false);
            }
            else
            {
                m_exButton.SetBtnGray(true);
            }
        }
    
    }

    private void SetNormalInfo()
    {
        ToolVO tool = MoreUtil.getVoById(m_rData.m_itemId);
        // The displayed amount on the item cell is the entry's obtainable count, not the cost.
        tool.counts = m_rData.m_canGetCount;

        if (tool.iconId != null)
        {
            m_image.Value = tool;
            // The item name is wrapped in a color tag picked by the tool's color, and "[-]" closes
            // it.
            m_lableName.text = "[" + ToolUtil.QuasInt[tool.color] + "]" + tool.name + "[-]";
        }
        // The icon is created once per cell and afterwards only its URL changes, so reused cells
        // do not pile up images.
        if (m_iconSpr == null)
        {
            m_iconSpr = UICreate.createUIAtlasImage(gameObject, UrlManager.ModuleAtlasPath("dailyTask", m_rData.m_getIcon), -159, -11 , 36, 36);
            m_iconSpr.setDepth(3);
        } else {
            m_iconSpr.Url = UrlManager.ModuleAtlasPath("dailyTask", m_rData.m_getIcon);
            m_iconSpr.setDepth(3);
        }
    }

}
