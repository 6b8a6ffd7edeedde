/*
 * Builds a popup that offers a wedding upgrade, showing up to five reward item icons and the
 * upgrade cost, then sends the "supgradeWedding" notification when its button is pressed. OnStart
 * hides the standard frame and calls InitUI, which creates every widget and then calls initdata to
 * fill them. initdata uses MarryManager's CheckisSchannel to choose between the "S"-prefixed and
 * plain config keys, for both the gift list and the cost. Tapping the full-screen mask closes the
 * window, and every close path goes through destroy, which unloads unused assets before the base
 * teardown.
 */
using System.Collections.Generic;
using AssemblyCSharp;
using UnityEngine;

public class WeddingupgradeWindow : SubWindow
{
    private UILabel timemes1;
    private UILabel timemes2;
    private UILabel Moneymes1;
    private UILabel Moneymes2;

    private MoneyLabel MoneyLabel1;
    private MoneyLabel MoneyLabel2;
    private List<PackImage> iconlist;

    /// <summary>
    /// Cost read from the marry config in initdata, shown on both money labels.
    /// </summary>
    private int needmoney;

    protected override void OnStart()
    {
        z = -550;
        setSize(0, 0);
        frameGo.gameObject.SetActive(false);
        InitUI();
    }

    /// <summary>
    /// Reached from the mask tap and from OnBtnClick, so both close paths unload unused assets
    /// before the base teardown.
    /// </summary>
    public override void destroy()
    {
        LoadManager.UnloadUnusedAssets();
        base.destroy();
    }

    private void InitUI()
    {
        updateReaderQ(3400);
        Image bg = UICreate.createImage(content, UrlManager.GetImagesPath("marry/hysj_bg.png"), 0, 100, 788, 594);
        bg.setEnable(false);
        bg.setGray(false);
        bg.setDepth(1);

        // The 1500x1500 mask sits at depth 0, below the background at depth 1, so a tap anywhere
        // outside the other widgets closes the window without sending anything.
        UISprite mask =
            UICreate.createUISprite(content, "board9", 0f, 0f, go => { destroy(); });
        mask.SetDimensions(1500, 1500);
        mask.depth = 0;

        // Its click runs OnBtnClick, which sends the upgrade notification and closes the window.
        var btn1 = UICreate.createButton(content, LanUtil.getValue(286034), 0, -146, 154, 56, 28);
        btn1.name = "Refusebtn";
        btn1.SetStyleName("ButtonCheng");
        btn1.onClick = OnBtnClick;
        btn1.setDepth(2);

        // MoneyLabel1 and MoneyLabel2 are placed apart, but both later display the same needmoney
        // value.
        MoneyLabel1 = UICreate.createMoneyLabel(content, 3, -18f, -95f, -0.01f);
        MoneyLabel1.setLabelEffct(UILabel.Effect.None);
        MoneyLabel1.setDepth(2);
        MoneyLabel2 = UICreate.createMoneyLabel(content, 3, 221f, 75f, -0.01f);
        MoneyLabel2.setLabelEffct(UILabel.Effect.None);
        MoneyLabel2.setDepth(2);


        UISprite pic2 = UICreate.createUISprite(content, "piao_bg", -188f, 248f, null, null);
        pic2.SetDimensions(235, 30);
        pic2.depth = 2;
        pic2 = UICreate.createUISprite(content, "piao_bg", 180f, 253f, null, null);
        pic2.SetDimensions(235, 30);
        pic2.depth = 2;

        timemes1 = UICreate.createLabelType(content, "", 101020, -188, 248, 1, 1, 20);
        timemes1.name = "timemes1";
        timemes1.depth = 3;

        timemes2 = UICreate.createLabelType(content, "", 101020, 180, 253, 1, 1, 20);
        timemes2.name = "timemes2";
        timemes2.depth = 3;

        Moneymes1 = UICreate.createLabelType(content, "", 101020, -188, 76, 1, 1, 20);
        Moneymes1.name = "Moneymes1";
        Moneymes1.depth = 3;

        Moneymes2 = UICreate.createLabelType(content, "", 101020, 195, 76, 1, 1, 20);
        Moneymes2.pivot = UIWidget.Pivot.Right;
        Moneymes2.name = "Moneymes2";
        Moneymes2.depth = 3;

        UILabel moneyLabel = UICreate.createLabelType(content, LanUtil.getValue(286035), 101022, -235, 36, 1, 1, 20);
        moneyLabel.depth = 3;


        // Five hidden slots are created up front, and initdata activates only as many as the
        // config row lists, so a row with more than five entries would index past iconlist.
        iconlist = new List<PackImage>();
        for (int i = 0; i < 5; i++)
        {
            CreateIcon(i);
        }

        initdata();
    }

    private void CreateIcon(int i)
    {
        // Slots are spaced 100 apart: i = 0 sits at x = -152 and i = 4 at x = 248.
        var go = UICreate.createGameObject(content, -152 + i * 100, -28f, 10f);
        var pack = go.AddComponent<PackImage>();        
        pack.setPackImageDepth(10);
        pack.gameObject.SetActive(false);
        // onTipClick looks the item up by this GameObject's name, which initdata sets to the item
        // id.
        pack.onClick = onTipClick;
        iconlist.Add(pack);
    }

    public void onTipClick(GameObject go)
    {
        ToolVO vo = MoreUtil.getVoById(go.name);
        ItemDetailUtil.openDetail(PackConfig.cellClickType.GETURL, vo);
    }

    public void initdata()
    {
        timemes1.text = LanUtil.getValue(286036);
        timemes2.text = LanUtil.getValue(286037);
        Moneymes1.text = LanUtil.getValue(286038);
        Moneymes2.text = LanUtil.getValue(286039);

        // The gift config is a list with one entry per career, and each entry is a list of
        // [itemId, count] pairs.
        List<object> data1 = MarryManager.GetInstance().CheckisSchannel()
            ? JsonUtil.getMiniObject(MarryManager.GetInstance().GetMarryconfig(),
                "SluxuryWeddingGift") as List<object>
            : JsonUtil.getMiniObject(MarryManager.GetInstance().GetMarryconfig(),
                "luxuryWeddingGift") as List<object>;
        if (data1 != null)
        {
            // Careers are counted from 1, so career 1 reads data1[0]; a null inner list makes
            // data2.Count throw.
            List<object> data2 = data1[PlayerData.getInstance().data.career - 1] as List<object>;


            for (int i = 0; i < data2.Count; i++)
            {
                List<object> data3 = data2[i] as List<object>;

                ToolVO vo = PackListUtil.getInstance().getVoInBag(data3[0].ToString(), false);
                // The name carries the item id so that onTipClick can resolve it through
                // MoreUtil.getVoById.
                iconlist[i].name = data3[0].ToString();
                iconlist[i].Value = vo;
                // The count is the pair's second element, and int.Parse throws if it is not
                // numeric.
                iconlist[i].counts = int.Parse(data3[1].ToString());
                iconlist[i].gameObject.SetActive(true);
            }
        }

        // Uses the same channel check as the gift list, so the cost and the gifts always come from
        // the same key family.
        needmoney = MarryManager.GetInstance().CheckisSchannel()
            ? JsonUtil.getInt(MarryManager.GetInstance().GetMarryconfig(), "SupgradeWeddingCost")
            : JsonUtil.getInt(MarryManager.GetInstance().GetMarryconfig(), "upgradeWeddingCost");

        MoneyLabel1.setText(needmoney.ToString());
        MoneyLabel2.setText(needmoney.ToString());
    }

    void OnBtnClick(GameObject go)
    {
        // Sent with no body, and the window closes whether or not the upgrade later succeeds.
        AppFacade.getInstance().SendNotification("supgradeWedding");
        destroy();
    }
}
