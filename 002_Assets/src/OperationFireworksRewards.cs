/*
 * Singleton reward popup built on BaseTreasureGiveItem for fireworks purchases. getInstance
 * creates it once under the window UI root. InitSubUI adds a buy-again button with the price and a
 * coin icon. SetInlyUI refreshes the price colour, removes the base label, collects the received
 * item from m_getIcom, and plays the fly-in animation for it. SetFlyItemData turns each flown
 * object into a clickable PackImage. Buying here sends the same purchase notification as the
 * panel, but without a confirmation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using AssemblyCSharp;

public class OperationFireworksRewards : BaseTreasureGiveItem<OperationFireworksData>
{
    private static OperationFireworksRewards instances;

    private OperationManager m_maneger;
    private UILabel m_labelCount;

    private List<ToolVO> equipList;


    public static OperationFireworksRewards getInstance()
    {
        if (instances == null)
        {
            // The popup's object is made on the first call and reused afterwards, so InitSubUI's
            // widgets are built for that one object.
            GameObject go = UICreate.createGameObject(DataUtils.getWindowUIGo, 0, 0, 0);
            instances = go.AddComponent<OperationFireworksRewards>();
            go.name = "OperationFireworksRewards";
        }
        return instances;
    }

    protected override void InitSubUI()
     {
         m_maneger = OperationManager.GetInstance();

         Button buyB = UICreate.createButton(gameObject, "", 0, -175, 154, 56, 28);
         buyB.setDepth(2);
         buyB.onClick = OnclickBuy;
         buyB.styleName = "ButtonSure";
         UILabel buyLabel = UICreate.createLabelType(buyB.gameObject, LanUtil.getValue(275017), 116, 0, 12, 1, 1, 24);
         buyLabel.depth = 4;

         m_labelCount= UICreate.createLabelType(buyB.gameObject, m_maneger.m_fireData.m_countMoney.ToString(), 116, 20, -10, 1, 1, 28);
         m_labelCount.depth = 3;
         UISprite moneySp = UICreate.createUISprite(buyB.gameObject, "money_3", -14, -10);
         moneySp.depth = 3;
      

         UpdataMoney();

     }
     public override void SetData(OperationFireworksData data)
     {
         base.SetData(data);
 
     }
    protected override void SetInlyUI()
     {
         base.SetInlyUI();
        
     
         this.UpdataMoney();
         

         if (lab != null)
         {
             UnityEngine.Object.Destroy(lab.gameObject);
         }

         // equipList is rebuilt on every call and gets at most one entry, so PlayAnimation
         // receives a count of 0 or 1.
         equipList = new List<ToolVO>();
         if (itemList.m_getIcom.m_itemId != "")
         {
             // Looks the item up through the bag, then overwrites counts with the amount just
             // received.
             ToolVO  vo = PackListUtil.getInstance().getVoInBag(itemList.m_getIcom.m_itemId);
             vo.counts = itemList.m_getIcom.m_itemCount;
             equipList.Add(vo);
         }
         reSetUi();
         PlayAnimation(equipList.Count);

     }

    /// <summary>
    /// i is used directly as an index into equipList. Each object it returns is also added to
    /// listGo.
    /// </summary>
    protected override GameObject SetFlyItemData(int i, int count)
   {
       GameObject tempUpdowm = base.SetFlyItemData(i, count);
       PackImage pi = tempUpdowm.AddComponent<PackImage>();
       pi.cellType = PackConfig.cellClickType.NONE;
       pi.showBind = true;
       pi.setPackImageDepth(3);
      

           pi.Value = equipList[i];
           pi.onClick = onTipClick;


       listGo.Add(tempUpdowm);

       return tempUpdowm;

   }


    public void onTipClick(UnityEngine.GameObject go)
    {
        PackImage pi = go.GetComponent<PackImage>();
        // Opens the item detail with the GETURL click type, unlike the DEFAULT type used by the
        // panel's reward cells.
        ItemDetailUtil.openDetail(PackConfig.cellClickType.GETURL, (ToolVO)pi.Value);
    }

    void OnclickBuy(GameObject obj)
    {

           if (MoneyConfig.isEnoughMoney(m_maneger.m_fireData.m_countMoney, 3))
            {
                AppFacade.getInstance().SendNotification("s_fireworks_buy");
            }
            else
            {
                ChargePromptWindow.getInstance().ShowWindow(m_maneger.m_fireData.m_countMoney);
            }
    }
    /// <summary>
    /// The [FFE600] prefix is an NGUI colour tag that colours the price when money type 3 covers
    /// it; otherwise the label's own colour is used.
    /// </summary>
    void UpdataMoney()
    {
        if (MoneyConfig.isEnoughMoney(m_maneger.m_fireData.m_countMoney, 3))
        {
            m_labelCount.text = "[FFE600]" + m_maneger.m_fireData.m_countMoney.ToString();
        }
        else
        {
            m_labelCount.text = m_maneger.m_fireData.m_countMoney.ToString();
        }

       
    }

    public override void destroy()
    {
        base.destroy();
    }
   
}
