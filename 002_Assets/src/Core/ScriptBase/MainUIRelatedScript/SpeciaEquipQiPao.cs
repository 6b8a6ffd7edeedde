/*
 * Shows a timed popup offering a special equipment item of kind 1 or 2. If the bag holds matching
 * items, it equips the highest-scoring one. Otherwise it offers a fast purchase of the item built
 * from buyId and equips it once bought. getInstance creates the hosting GameObject, then the
 * caller must call SetUIData, which builds the widgets, picks the item and starts the repeating
 * timers. The static isShow flag is raised while the popup is up, and both closing and the Gettime
 * timeout clear it and destroy the GameObject.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;

public class SpeciaEquipQiPao : MonoBehaviour
{
    /// <summary>
    /// Unity overrides == so that a destroyed component compares equal to null. This lets
    /// getInstance build a fresh popup after the previous one was destroyed.
    /// </summary>
    private static SpeciaEquipQiPao instance;

    public static bool isShow = false;

    private SimpleBg bg;
    private Button btn;

    /// <summary>
    /// The item the button acts on: either the best owned equipment or the purchasable item packed
    /// from buyId. BuyBackUse replaces it with the bag copy after purchase.
    /// </summary>
    private ToolVO useItem = null;

    /// <summary>
    /// Set in SetUIData to true when no matching item is owned, which switches the button from
    /// equipping to buying.
    /// </summary>
    private bool isBuy=false;

    /// <summary>
    /// The SubId passed to SetUIData. ChangeState reuses it to choose the flag key.
    /// </summary>
    private int idType;

    public static SpeciaEquipQiPao getInstance()
    {
        if (SpeciaEquipQiPao.instance == null)
        {
            GameObject obj = UICreate.createGameObject(DataUtils.getMainPanelGo, 0, 0, 0);
            instance = obj.AddComponent<SpeciaEquipQiPao>();
        }
        return instance;
    }

    // Use this for initialization
    void Start()
    {

    }

    /// <summary>
    /// Button handler. In buy mode nothing happens unless ItemCommand.PackCountsIsAdd(1) returns
    /// true, and the popup stays open until BuyBackUse runs as the purchase callback. In equip mode
    /// it sends the item's uuid with "sGetonEquip" and closes at once.
    /// </summary>
    private void UseEnterCLick(GameObject go)
    {
        if (isBuy)
        {
            if (ItemCommand.PackCountsIsAdd(1))
            {
                MallConfig.fastBuyGood(useItem.id, 1, BuyBackUse);
                
            }
        }
        else
        {
            AppFacade.getInstance().SendNotification("sGetonEquip", useItem.uuid);
            CloseClick(null);
        }
    }

    /// <summary>
    /// Looks the bought item up in the bag by id, so the equip notification carries that bag
    /// entry's uuid instead of the one on the item packed from buyId.
    /// </summary>
    private void BuyBackUse()
    {
        useItem = PackListUtil.getInstance().getVoInBag(useItem.id, false);
        AppFacade.getInstance().SendNotification("sGetonEquip", useItem.uuid);
        CloseClick(null);
    }

    /// <summary>
    /// Call right after getInstance. When getItemListBySpecia returns null, the popup is destroyed
    /// before isShow is set, so nothing is shown.
    /// </summary>
    public void SetUIData(int SubId, string buyId)
    {
        idType = SubId;
        var itemlist = PackListUtil.getInstance().getItemListBySpecia(SubId);
        if (itemlist == null)
        {
            UnityEngine.Object.Destroy(base.gameObject);
            return;
        }
        isShow = true;

        Vector3 pos = DataUtils.GetSkillPanelPos();
        bg = UICreate.createSimpleBg(this.gameObject, UrlManager.GetImagesPath("bg/bgfb_tanchuang3.png"), (int)pos.x,(int)pos.y+12,179, 277);
        bg.depth = 10;
        UISprite mClosedBtn = UICreate.createUISprite(bg.gameObject,"bg_huodongqipao_3",73,119,CloseClick);
        mClosedBtn.depth = bg.depth + 2;
        mClosedBtn.transform.localPosition = new Vector3(68, 119, -30);

        btn = UICreate.createButton(bg.gameObject, "", 0, -75, 154, 56,28);
        btn.onClick = UseEnterCLick;
        btn.setDepth(bg.depth + 2);
        btn.styleName = "ButtonOrange";
        btn.setSize(130, 45);

        CheckBox box = UICreate.createCheckBox(bg.gameObject, LanUtil.getValue(LanUtil.getValue(310577)), -60, -115);
        box.onStateChange = ChangeState;
        box.setDepth(12);
        box.ChangeStyleName("CheckBox1");
        box.setFonsize(18);

        string name = "";

        PackImage packimg = UICreate.createGameObject(bg.gameObject, 0, 20, 0).AddComponent<PackImage>();
        packimg.cellType = PackConfig.cellClickType.NONE;

        UILabel lab;
        // The tick divided by 1000 gives seconds, the same unit used by limitVO and limitTime.
        var now = TimeUtil.getNowTick() / 1000;

        if (SubId == 1)
        {
            AudioManager.play("nb_61", false);
            name = "bgfb_tanchuangtxt2.png";

            UILabel welcomeExp = UICreate.createLabel(bg.gameObject, LanUtil.getValue(LanUtil.getValue(310578)), -70, 78, 100, 30, 20);
            welcomeExp.depth = bg.depth + 1;
            welcomeExp.transform.localEulerAngles = new Vector3(0,0,5);
            if (itemlist.Count > 0)
            {
                btn.setText(LanUtil.getValue(LanUtil.getValue(310579)));
                isBuy = false;
                // Sets useItem to the owned equipment with the best score.
                FindMaxEquip(itemlist);

                // limitVO keeps, per uuid, the moment the remaining time was last brought up to
                // date. The elapsed seconds are taken off limitTime and the stamp is reset.
                // Example: stored 1000, now 1300 and limitTime 7200 give a limitTime of 6900 and a
                // stamp of 1300.
                var pretime = PackListUtil.getInstance().limitVO[useItem.uuid];
                PackListUtil.getInstance().limitVO[useItem.uuid] = now;
                useItem.limitTime = useItem.limitTime - (now - pretime);

                // Refreshes the limitTime label created below every 60 seconds, matching the 60
                // seconds RepeatSetItemLimitTime subtracts each run.
                this.InvokeRepeating("RepeatSetItemLimitTime", 0, 60f);
                limitTime = UICreate.createLabel(bg.gameObject, LanUtil.getValue(LanUtil.getValue(310580)), -44, -65, 100, 30, 20);
                limitTime.depth = bg.depth + 1;
            }
            else
            {
                // No owned item, so the popup switches to buy mode and shows the mall price of the
                // item packed from buyId.
                isBuy = true;
                btn.setText(LanUtil.getValue(LanUtil.getValue(310412)));

                UISprite moneySpr = UICreate.createUISprite(bg.gameObject, "money_2", -30, -40);
                moneySpr.depth = bg.depth + 1;
                moneySpr.SetDimensions(33, 26);

                lab = UICreate.createLabel(moneySpr.gameObject, "", 25, 0, 100, 30, 20);
                lab.depth = moneySpr.depth + 1;
                useItem = MoreUtil.PackVo(buyId);

                MallItemVO malliten = MallConfig.GetMallItemData(useItem.id);
                lab.text = malliten.curr_price.ToString();
                lab.fontSize = 20;
                lab.color = Color.yellow;
            }
        }
        else if (SubId == 2)
        {
            AudioManager.play("nb_62", false);
            name = "bgfb_tanchuangtxt1.png";

            UILabel welcomeExp = UICreate.createLabel(bg.gameObject, LanUtil.getValue(LanUtil.getValue(310581)), -70, 78, 100, 30, 20);
            welcomeExp.depth = bg.depth + 1;
            welcomeExp.transform.localEulerAngles = new Vector3(0, 0, 5);
            if (itemlist.Count > 0)
            {
                isBuy = false;
                btn.setText(LanUtil.getValue(LanUtil.getValue(310579)));
                welcomeExp.depth = bg.depth + 1;
                FindMaxEquip(itemlist);
                var pretime = PackListUtil.getInstance().limitVO[useItem.uuid];
                PackListUtil.getInstance().limitVO[useItem.uuid] = now;
                useItem.limitTime = useItem.limitTime - (now - pretime);
                this.InvokeRepeating("RepeatSetItemLimitTime", 0, 60f);
                limitTime = UICreate.createLabel(bg.gameObject, LanUtil.getValue(LanUtil.getValue(310580)), -44, -65, 100, 30, 20);
                limitTime.depth = bg.depth + 1;
            }
            else
            {
                isBuy = true;
                btn.setText(LanUtil.getValue(LanUtil.getValue(310412)));

                UISprite moneySpr = UICreate.createUISprite(bg.gameObject, "money_2", -30, -40);
                moneySpr.depth = bg.depth + 1;
                moneySpr.SetDimensions(33, 26);

                lab = UICreate.createLabel(moneySpr.gameObject, "", 25, 0, 100, 30, 20);
                lab.depth = moneySpr.depth + 1;
                useItem = MoreUtil.PackVo(buyId);
                
                MallItemVO malliten = MallConfig.GetMallItemData(useItem.id);
                lab.text = malliten.curr_price.ToString();
                lab.fontSize = 20;
                lab.color = Color.yellow;
            }
        }

        if (useItem != null)
        {
            packimg.Value = useItem;
        }
        packimg.setPackImageDepth(bg.depth + 1);
        
        // name holds the title image chosen by SubId above.
        Image img = UICreate.createImage(bg.gameObject, UrlManager.GetImagesPath("bg/" + name), 0, 97, 50, 50);
        img.setSize(160, 66);
        img.setDepth(bg.depth + 1);

        // Starts the one-second countdown that closes the popup on its own.
        this.InvokeRepeating("Gettime", 0, 1);
    }

    /// <summary>
    /// Checkbox handler. It sends SetOneFlagState with resetT 2, key 2 for kind 1 and key 1
    /// otherwise, and flag 1 when checked or 0 when cleared.
    /// </summary>
    private void ChangeState(bool state)
    {
        msg.Flag ag = new msg.Flag();
        ag.resetT = 2;

        if (idType == 1)
        {
            ag.key = 2;
        }
        else
        {
            ag.key = 1;
        }

        if (state)
        {
            ag.flag = 1;
        }
        else
        {
            ag.flag = 0;
        }

        AppFacade.getInstance().SendNotification("SetOneFlagState", ag);
    }

    /// <summary>
    /// Seconds left for Gettime. Each popup instance starts at 10.
    /// </summary>
    private int time = 10;

    /// <summary>
    /// Decrements before testing below zero. With the first call at once, the values run 9, 8, … 0,
    /// then -1 on the eleventh call, so the popup closes about ten seconds after SetUIData.
    /// </summary>
    public void Gettime()
    {
        time--;
        if (time < 0)
        {
            this.CancelInvoke("Gettime");
            isShow = false;
            UnityEngine.Object.Destroy(this.gameObject);

        }
    }

    /// <summary>
    /// Shows the remaining time in the largest nonzero unit from TimeUtil.getLimitTime: days, else
    /// hours, else minutes. Under one minute the label keeps its last text. It then takes 60
    /// seconds off to match the repeat interval.
    /// </summary>
    private void RepeatSetItemLimitTime()
    {
        var result = TimeUtil.getLimitTime(useItem.limitTime);
        if (result.Days > 0)
        {
            limitTime.text = LanUtil.getValue(string.Format(LanUtil.getValue(110118), result.Days));
        }
        else if (result.Hours > 0)
        {
            limitTime.text = LanUtil.getValue(string.Format(LanUtil.getValue(110119), result.Hours));
        }
        else if(result.Minutes > 0)
        {
            limitTime.text = LanUtil.getValue(string.Format(LanUtil.getValue(110120), result.Minutes));
        }
        useItem.limitTime -= 60;
    }

    /// <summary>
    /// Keeps the entry with a strictly higher score than any before it, so the first of equal
    /// scores wins. Each entry is cast to EquipVO.
    /// </summary>
    private void FindMaxEquip(List<ToolVO> equipList)
    {
        int maxNum = 0;
        for (int i = 0; i < equipList.Count; i++)
        {
            var equip = equipList[i] as EquipVO;
            if (equip.score > maxNum)
            {
                maxNum = equip.score;
                useItem = equip;
            }
        }
    }
    /// <summary>
    /// Remaining-time label, created only in the equip branches of SetUIData.
    /// </summary>
    private UILabel limitTime;
    /// <summary>
    /// Close sprite handler and common exit. It clears isShow before destroying the popup, which
    /// also ends its repeating invokes.
    /// </summary>
    public void CloseClick(GameObject go)
    {
        isShow = false;
        UnityEngine.Object.Destroy(base.gameObject);
    }
}
