/*
 * Builds a two-column purchase popup for wedding rings and raises a buy notification for the
 * chosen column. OnStart sets the depth and calls InitUI. InitUI lays out frames, item icons,
 * price labels, two buttons and a notice, then calls initdata to fill the icons and prices from
 * the marriage config. OnBtnClick asks MoneyConfig whether the stored price is affordable in
 * currency type 3. If it is not, a charge prompt opens and the window stays up; if it is,
 * sbuyWeddingRing is sent with 0 or 1 and the window closes.
 */
using System.Collections.Generic;

public class BuyRingWindow : SubWindow
{
    private MoneyLabel ordinarylable;
    private MoneyLabel luxurylable;
    private ToolImage dinaryicon;
    private ToolImage luxuryicon;
    /// <summary>
    /// Prices parsed in initdata and checked in OnBtnClick; both stay 0 until initdata has run.
    /// </summary>
    private int dinaryneed;
    private int luxuryneed;

    protected override void OnStart()
    {
        z = -550;
        InitUI();
    }

    public override void destroy()
    {
        AssemblyCSharp.LoadManager.UnloadUnusedAssets();
        base.destroy();
    }

    private void InitUI()
    {
        abt = LanUtil.getValue("286009");
        updateReaderQ(3400);
        setSize(590, 358);
        styleName = styleType;

        UISprite background = UICreate.createUISprite(content, "CheckBox_defaultImage", 295f, -105f, null, null);
        background.SetDimensions(555, 323);
        background.depth = 1;

        UICreate.createUIAtlasImage(content, UrlManager.ModuleAtlasPath("marry", "hy-k"), 160, -100, 149, 131).setDepth(2);
        UICreate.createUIAtlasImage(content, UrlManager.ModuleAtlasPath("marry", "hy-k"), 428, -100, 149, 131).setDepth(2);

        Button ordinaryButton = UICreate.createButton(content, LanUtil.getValue(266133), 165, -230, 154, 56, 28);
        // OnBtnClick tells the two buttons apart only by this name, so it must match the string
        // compared there.
        ordinaryButton.name = "Getordinarybtn";
        ordinaryButton.SetStyleName("ButtonCheng");
        ordinaryButton.onClick = OnBtnClick;
        ordinaryButton.setDepth(2);

        Button luxuryButton = UICreate.createButton(content, LanUtil.getValue(266133), 435, -230, 154, 56, 28);
        luxuryButton.name = "Getluxurybtn";
        luxuryButton.SetStyleName("ButtonCheng");
        luxuryButton.onClick = OnBtnClick;
        luxuryButton.setDepth(2);

        ordinarylable = UICreate.createMoneyLabel(content, 3, 140f, -180f, -0.01f);
        ordinarylable.setLabelEffct(UILabel.Effect.None);
        ordinarylable.setDepth(2);

        luxurylable = UICreate.createMoneyLabel(content, 3, 406f, -180f, -0.01f);
        luxurylable.setLabelEffct(UILabel.Effect.None);
        luxurylable.setDepth(2);

        dinaryicon = UICreate.createGameObject(content, 158f, -100f, 0f).AddComponent<ToolImage>();
        dinaryicon.setPackImageDepth(3);
        dinaryicon.setSize(103, 103);
        dinaryicon.setFrameSize(114, 114);
        dinaryicon.cellType = PackConfig.cellClickType.DEFAULT;
        dinaryicon.showItemCount = false;

        luxuryicon = UICreate.createGameObject(content, 426f, -100f, 0f).AddComponent<ToolImage>();
        luxuryicon.setPackImageDepth(3);
        luxuryicon.setSize(103, 103);
        luxuryicon.setFrameSize(114, 114);
        luxuryicon.cellType = PackConfig.cellClickType.DEFAULT;
        luxuryicon.showItemCount = false;

        UILabel notice = UICreate.createLabelType(content, "", 101022, 22, -280, 490, 100, 20);
        notice.name = "Notice";
        notice.pivot = UIWidget.Pivot.TopLeft;
        notice.overflowMethod = UILabel.Overflow.ResizeHeight;
        notice.spacingY = 6;
        // Overrides the position passed to createLabelType; with a top-left pivot and
        // ResizeHeight, longer text grows downward from this point.
        notice.transform.localPosition = new UnityEngine.Vector3(58f, 45f);
        notice.depth = 4;
        notice.text = LanUtil.getValue(286007);

        // Must run after the icons and labels above exist, because it writes into them.
        initdata();
    }

    public void initdata()
    {
        // The channel check picks which config list is read; each entry is expected to be a list
        // whose element 0 is an item id and element 1 is a price.
        string key = MarryManager.GetInstance().CheckisSchannel() ? "Srings" : "rings";
        List<object> rings = JsonUtil.getMiniObject(MarryManager.GetInstance().GetMarryconfig(), key) as List<object>;
        for (int i = 0; i < rings.Count; i++)
        {
            List<object> ring = rings[i] as List<object>;
            ToolVO tool = PackListUtil.getInstance().getVoInBag(ring[0].ToString(), false);
            // Entry 0 fills the left column and every later entry writes the right column, so with
            // more than two entries the last one wins. For example, entries [id, "100"] and [id,
            // "500"] give dinaryneed 100 and luxuryneed 500.
            if (i == 0)
            {
                dinaryicon.Value = tool;
                ordinarylable.setText(ring[1].ToString());
                dinaryneed = int.Parse(ring[1].ToString());
            }
            else
            {
                luxuryicon.Value = tool;
                luxurylable.setText(ring[1].ToString());
                luxuryneed = int.Parse(ring[1].ToString());
            }
        }
    }

    private void OnBtnClick(UnityEngine.GameObject go)
    {
        if (go.transform.name == "Getordinarybtn")
        {
            // When the price is not affordable, the charge prompt opens and return skips destroy,
            // so the window stays open.
            if (!MoneyConfig.isEnoughMoney(dinaryneed, 3))
            {
                ChargePromptWindow.getInstance().ShowWindow(dinaryneed, 1, null);
                return;
            }
            AssemblyCSharp.AppFacade.getInstance().SendNotification("sbuyWeddingRing", 0);
        }
        else if (go.transform.name == "Getluxurybtn")
        {
            if (!MoneyConfig.isEnoughMoney(luxuryneed, 3))
            {
                ChargePromptWindow.getInstance().ShowWindow(luxuryneed, 1, null);
                return;
            }
            AssemblyCSharp.AppFacade.getInstance().SendNotification("sbuyWeddingRing", 1);
        }
        // Closes the window after a buy request; it is also reached if the clicked object matches
        // neither name.
        destroy();
    }
}
