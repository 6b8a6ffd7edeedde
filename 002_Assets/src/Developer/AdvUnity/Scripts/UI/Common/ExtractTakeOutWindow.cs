/*
 * Builds a popup for taking extracts back out of an equipment item's slots, paid in gold or
 * copper. OnStart reads the EquipVO from SetOpenData, draws the item summary and one take-out
 * checkbox row per slot, then shows the player's gold and copper against running costs. Each row's
 * checkbox calls ChangeCostMoney, which adjusts costGold and costCopper and redraws the two money
 * labels. Both pay buttons share CopperGiveExtractBall, which rebuilds the request from the ticked
 * rows and checks the chosen currency. After the player confirms, TackOutOK sends the request.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;
using msg;

public class ExtractTakeOutWindow : SubWindow
{
    List<ExtractStateUnit> cellList;
    public static ExtractTakeOutWindow instance;
    /// <summary>
    /// Running totals for the ticked rows, changed only by ChangeCostMoney; both start at 0, so the
    /// labels first read balance/0.
    /// </summary>
    double costGold = 0;
    double costCopper = 0;
    UILabel goldTxt;
    UILabel copperTxt;
    /// <summary>
    /// Request built in CopperGiveExtractBall and kept here so that TackOutOK can send it after the
    /// dialog is accepted.
    /// </summary>
    msg.ExtractJCBall ball;
    EquipVO data;
    protected override void OnStart()
    {
        base.OnStart();
        instance = this;
        setSize(600, 435);
        UISprite board = UICreate.createUISprite(content, "board2", 300, -100, null, null);
        board.SetDimensions(570, 310);
        board.depth = bg.depth + 1;
        ToolImage toolImage = UICreate.create<ToolImage>(board.gameObject, -65, 100, 0);
        toolImage.showItemCount = false;
        toolImage.Value = data;
        toolImage.setPackImageDepth(board.depth + 1);
        UILabel name = UICreate.createLabel(board.gameObject, ToolUtil.getEquipItemName(data), 0, 130, 100, 30, 20);
        name.depth = board.depth + 1;

        string str = LanUtil.getValue("298003");
        if(data.packType==1)
        {
            str = LanUtil.getValue("298004");
        }
        UILabel posLb = UICreate.createLabel(board.gameObject, str, 0, 105, 100, 30, 20);
        posLb.depth = board.depth + 1;

        if (data.score > 0)
        {
            UILabel itemScoreText = UICreate.createLabel(board.gameObject, LanUtil.getValue(110011), 0, 80, 100, 30, 20);
            itemScoreText.applyGradient = true;
            itemScoreText.gradientTop = new Color(1, 240f / 255f, 130f / 255f);
            itemScoreText.gradientBottom = new Color(225f / 255f, 110f / 255f, 40f / 255f);
            itemScoreText.effectStyle = UILabel.Effect.Outline;
            itemScoreText.effectColor = new Color(40f / 255f, 0, 0);
            itemScoreText.effectDistance = new Vector2(1, 1);
            itemScoreText.fontStyle = FontStyle.Bold;
            itemScoreText.depth = board.depth + 1;
            itemScoreText.text += data.score;
        }
        if (data.synScore > 0)
        {
            UILabel itemScoreTotalText = UICreate.createLabel(board.gameObject, LanUtil.getValue(110012), 0, 55, 100, 30, 20);
            itemScoreTotalText.applyGradient = true;
            itemScoreTotalText.gradientTop = new Color(1, 240f / 255f, 130f / 255f);
            itemScoreTotalText.gradientBottom = new Color(225f / 255f, 110f / 255f, 40f / 255f);
            itemScoreTotalText.effectStyle = UILabel.Effect.Outline;
            itemScoreTotalText.effectColor = new Color(40f / 255f, 0, 0);
            itemScoreTotalText.fontStyle = FontStyle.Bold;
            itemScoreTotalText.depth = board.depth + 1;
            itemScoreTotalText.text += data.synScore;
        }
        UISprite tipsj = UICreate.createUISprite(board.gameObject, "tipsj", 0, 50, null, null);
        tipsj.SetDimensions(570, 34);
        tipsj.depth = board.depth + 1;
        cellList = new List<ExtractStateUnit>();
        // Rows step 45 units down from y 5; SetUIdata in tackOut mode gives each row a checkbox.
        for (int i = 0; i < data.extractList.Length;i++)
        {
            GameObject cell = UICreate.createGameObject(board.gameObject, -25, 5 - i * 45, 0);
            ExtractStateUnit extractUnit = cell.AddComponent<ExtractStateUnit>();
            extractUnit.SetUIdata(data.extractList[i], data, i, "tackOut");
            cellList.Add(extractUnit);
        }
        UISprite money_3 = UICreate.createUISprite(content, "money_3", 65, -275, null, null);
        money_3.depth = bg.depth + 1;
        double gold = PlayerData.getInstance().data.moneyData.gold;
        string goldStr = gold.ToString();
        // A balance of 10000 or more is shown in units of 10000 with two decimals and the 103022
        // suffix, so 123456 becomes 12.35 plus the suffix.
        if (gold >= 10000.0)
        {
            goldStr = Math.Round(gold / 10000.0, 2) + LanUtil.getValue("103022");
        }
        goldTxt = UICreate.createLabel(money_3.gameObject, goldStr + "/" + costGold, 20, 0, 100, 30, 20);
        goldTxt.depth = money_3.depth + 1;

        UISprite money_1 = UICreate.createUISprite(content, "money_1", 385, -275, null, null);
        money_1.depth = bg.depth + 1;
        double copper = PlayerData.getInstance().data.moneyData.copper;
        string copperStr = copper.ToString();
        if (copper >= 10000.0)
        {
            copperStr = Math.Round(copper / 10000.0, 2) + LanUtil.getValue("103022");
        }
        copperTxt = UICreate.createLabel(money_1.gameObject, copperStr + "/" + costCopper, 20, 0, 100, 30, 20);
        copperTxt.depth = money_1.depth + 1;

        Button goldBtn = UICreate.createButton(content, LanUtil.getValue("298005"), 140, -325, 154, 56, 28);
        goldBtn.SetStyleName("ButtonOrange");
        // Button names are set because the shared click handler tells the two buttons apart by
        // name.
        goldBtn.name = "goldBtn";
        goldBtn.onClick = CopperGiveExtractBall;
        goldBtn.setDepth(bg.depth + 1);

        Button copperBtn = UICreate.createButton(content, LanUtil.getValue("298006"), 470, -325, 154, 56, 28);
        copperBtn.onClick = CopperGiveExtractBall;
        copperBtn.name = "copperBtn";
        copperBtn.setDepth(bg.depth + 1);
    }
    /// <summary>
    /// Called from each row's checkbox. The type add or del changes both totals by the slot's
    /// tackOutGold and tackOutCopper; any other type only redraws. Each label reads balance/cost
    /// with the same 10000 shortening, and the cost turns red ([ff0000]) when it exceeds the
    /// balance: 500 gold against an 800 cost shows 500/[ff0000]800.
    /// </summary>
    public void ChangeCostMoney(string type,ExtractUnit data)
    {
        if (type == "add")
        {
            costGold += data.tackOutGold;
            costCopper += data.tackOutCopper;
        }
        else if (type == "del")
        {
            costGold -= data.tackOutGold;
            costCopper -= data.tackOutCopper;
        }
      

        double gold = PlayerData.getInstance().data.moneyData.gold;
        string goldStr = gold.ToString();
        if (gold >= 10000.0)
        {
            goldStr = Math.Round(gold / 10000.0, 2) + LanUtil.getValue("103022");
        }
        string costgoldStr = costGold.ToString();
        if (costGold>= 10000.0)
        {
            costgoldStr = Math.Round(costGold / 10000.0, 2) + LanUtil.getValue("103022");
        }
        if (gold >= costGold)
        {
            goldTxt.text = goldStr + "/" + costgoldStr;
        }
        else
        {
            goldTxt.text = goldStr + "/"+"[ff0000]" + costgoldStr;
        }
       
        double copper = PlayerData.getInstance().data.moneyData.copper;
        string copperStr = copper.ToString();
        if (copper >= 10000.0)
        {
            copperStr = Math.Round(copper / 10000.0, 2) + LanUtil.getValue("103022");
        }
        string costcopperStr = costCopper.ToString();
        if (costCopper >= 10000.0)
        {
            costcopperStr = Math.Round(costCopper / 10000.0, 2) + LanUtil.getValue("103022");
        }
        if (copper >= costCopper)
        {
            copperTxt.text = copperStr + "/" + costcopperStr;
        }
        else
        {
            copperTxt.text = copperStr +"/"+"[ff0000]"+ costcopperStr;
        }
    }
    /// <summary>
    /// Totals are summed again from the ticked boxes instead of reusing the running costs, and each
    /// ticked slot's data.index goes into ball.numbers. type starts at 2 for gold and becomes 1 for
    /// the copper button.
    /// </summary>
    void CopperGiveExtractBall(GameObject go)
    {
        ball = new msg.ExtractJCBall();
        ball.numbers = new List<int>();
        ball.uuid = data.uuid;
        ball.type = 2;
        bool isCheck = false;
        double tackOutCheckCopper = 0;
        double tackOutCheckGold = 0;
        for (int i = 0; i < cellList.Count;i++)
        {
            if (cellList[i].box.Selected)
            {
                ball.numbers.Add(cellList[i].data.index);
                tackOutCheckCopper += cellList[i].data.tackOutCopper;
                tackOutCheckGold += cellList[i].data.tackOutGold;
                isCheck = true;
            }
        }
        // If nothing is ticked, a message appears and nothing is sent.
        if (!isCheck)
        {
            FloatTextControl.addCenterMulti(LanUtil.getValue("298007"));
            return;
        }
        // The confirmation text defaults to the gold amount and is replaced for copper.
        String tips = string.Format(LanUtil.getValue(298025), tackOutCheckGold);
        if (go.name=="copperBtn")
        {
            ball.type = 1;
            // If copper falls short, the detail for a fixed item id opens; if gold falls short,
            // the charge prompt opens with the cost truncated to an int.
            if (PlayerData.getInstance().data.moneyData.copper < tackOutCheckCopper)
            {
                FloatTextControl.addCenterMulti(LanUtil.getValue("298008"));
                ItemDetailUtil.openDetail(PackConfig.cellClickType.GETURL, MoreUtil.getVoById("3990040000001"));
                return;
            }
            tips = string.Format(LanUtil.getValue(298026), tackOutCheckCopper);

        }else if(go.name=="goldBtn")
        {
            if (PlayerData.getInstance().data.moneyData.gold < tackOutCheckGold)
            {
                FloatTextControl.addCenterMulti(LanUtil.getValue("298009"));
                ChargePromptWindow.getInstance().ShowWindow((int)tackOutCheckGold);
                return;
            }
           
        }
       
        // Accepting the dialog calls TackOutOK, which posts the stored ball as sTackOutBall.
        MyAlert.cancelEnable = true;
        MyAlert.getInstance().showWindow(string.Format(LanUtil.getValue("298027"), tips), TackOutOK);
    }
    void TackOutOK()
    {
        AppFacade.getInstance().SendNotification("sTackOutBall", ball);
    }
    protected override void OnLaterStart()
    {
        base.OnLaterStart();
        titlenameUILabel.text = LanUtil.getValue("298010");      
    }

    /// <summary>
    /// The as cast leaves data null for anything but an EquipVO; OnStart reads data, so this must
    /// run first.
    /// </summary>
    public override void SetOpenData(object data)
    {
        this.data = data as EquipVO;
    }
    public override void destroy()
    {
        // Clearing instance stops the static from pointing at this window after it closes.
        instance = null;
        base.destroy();
    }
}
