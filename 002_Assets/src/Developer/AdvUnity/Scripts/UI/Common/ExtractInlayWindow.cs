/*
 * Builds a popup that lets the player put an extract ball into one slot of an equipment item.
 * OnStart reads the EquipVO handed over by SetOpenData, draws the item summary, one
 * ExtractStateUnit row per slot and a scrollable grid of balls, then wires the use button to
 * InlayClick. A row writes itself into nowExtractUnit when its checkbox is clicked, while
 * nowSelectedGo holds the chosen ball. InlayClick checks both and asks for confirmation when the
 * slot is already filled, and InlayOK sends the request. UpdateUI then redraws the score labels
 * and the changed row, and drops the spent ball from the grid.
 */
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;
using msg;

public class ExtractInlayWindow : SubWindow
{
    /// <summary>
    /// Row controls, one per entry of data.extractList, in the same order.
    /// </summary>
    List<ExtractStateUnit> cellList;
    /// <summary>
    /// Target slot row, set by ExtractStateUnit.ChangeSelected when a row's checkbox is clicked in
    /// inlay mode; it stays null until the player clicks one.
    /// </summary>
    public ExtractStateUnit nowExtractUnit;
    /// <summary>
    /// The chosen ball's GameObject; UpdateUI destroys it after an inlay and moves the choice to
    /// the first remaining ball.
    /// </summary>
    public GameObject nowSelectedGo;

    public static ExtractInlayWindow instance;
    UILabel itemName;
    UILabel itemScoreText;
    UILabel itemScoreTotalText;
    List<ExtractVo> extractBalls;
    UIGrid grid;
    /// <summary>
    /// Slot number of the last request, copied from the row's data.index in InlayOK. UpdateUI reads
    /// extractList[currentInlayIndex - 1], so the number is treated as one-based: slot 2 maps to
    /// extractList[1].
    /// </summary>
    int currentInlayIndex;
    /// <summary>
    /// Equipment being worked on, set by SetOpenData; OnStart dereferences it throughout, so
    /// SetOpenData must run before the window starts.
    /// </summary>
    EquipVO data;
    protected override void OnStart()
    {
        instance = this;
        base.OnStart();
        setSize(760, 435);
       
        UISprite board = UICreate.createUISprite(content, "board2", 380, -115, null, null);
        board.SetDimensions(730, 340);
        board.depth = bg.depth + 1;
        ToolImage toolImage = UICreate.create<ToolImage>(board.gameObject, -65, 110, 0);
        toolImage.showItemCount = false;
        toolImage.Value = data;
        toolImage.setPackImageDepth(board.depth + 1);
        itemName = UICreate.createLabel(board.gameObject, ToolUtil.getEquipItemName(data), 0, 140, 100, 30, 20);
        itemName.depth = board.depth + 1;
        itemName.effectStyle = UILabel.Effect.None;

        // packType 1 selects the 298004 position text; any other value keeps 298003.
        string str = LanUtil.getValue("298003");
        if (data.packType == 1)
        {
            str = LanUtil.getValue("298004");
        }
        UILabel posLb = UICreate.createLabel(board.gameObject, str, 0, 115, 100, 30, 20);
        posLb.depth = board.depth + 1;
        posLb.effectStyle = UILabel.Effect.None;

        // Score labels are created only for positive values and stay null otherwise, which is why
        // UpdateUI tests them before writing.
        if (data.score > 0)
        {
            itemScoreText = UICreate.createLabel(board.gameObject, LanUtil.getValue(110011), 0, 90, 100, 30, 20);
            itemScoreText.applyGradient = true;
            itemScoreText.gradientTop = new Color(1, 240f / 255f, 130f / 255f);
            itemScoreText.gradientBottom = new Color(225f / 255f, 110f / 255f, 40f / 255f);
            itemScoreText.effectStyle = UILabel.Effect.None;
            itemScoreText.effectColor = new Color(40f / 255f, 0, 0);
            itemScoreText.effectDistance = new Vector2(1, 1);
            itemScoreText.fontStyle = FontStyle.Bold;
            itemScoreText.depth = board.depth + 1;
            itemScoreText.text += data.score;
        }
        if (data.synScore > 0)
        {
            itemScoreTotalText = UICreate.createLabel(board.gameObject, LanUtil.getValue(110012), 0, 65, 100, 30, 20);
            itemScoreTotalText.applyGradient = true;
            itemScoreTotalText.gradientTop = new Color(1, 240f / 255f, 130f / 255f);
            itemScoreTotalText.gradientBottom = new Color(225f / 255f, 110f / 255f, 40f / 255f);
            itemScoreTotalText.effectStyle = UILabel.Effect.None;
            itemScoreTotalText.effectColor = new Color(40f / 255f, 0, 0);
            itemScoreTotalText.fontStyle = FontStyle.Bold;
            itemScoreTotalText.depth = board.depth + 1;
            itemScoreTotalText.text += data.synScore;
        }
        UISprite tipsj = UICreate.createUISprite(board.gameObject, "tipsj", 0, 60, null, null);
        tipsj.SetDimensions(730, 34);
        tipsj.depth = board.depth + 1;
        cellList = new List<ExtractStateUnit>();
        // Rows stack downward 50 units apart: row 0 at y 10, row 1 at -40, row 2 at -90.
        for (int i = 0; i < data.extractList.Length; i++)
        {
            GameObject cell = UICreate.createGameObject(board.gameObject, -190, 10 - i * 50, 0);
            ExtractStateUnit extractUnit = cell.AddComponent<ExtractStateUnit>();
            extractUnit.SetUIdata(data.extractList[i], data, i, "inlay");
            // Every row checkbox gets the same group name, and row backgrounds are hidden in this
            // window.
            extractUnit.box.groupName = "inlay";
            extractUnit.setBoard(false);
            cellList.Add(extractUnit);
        }

        UISprite jinducao = UICreate.createUISprite(board.gameObject, "jinducao", 185, -65, null, null);
        jinducao.SetDimensions(340, 205);
        jinducao.gameObject.name = "contentItems";
        jinducao.depth += 1;
        UIScrollView scrollView = UICreate.create<UIScrollView>(jinducao.gameObject, 0, 0, 0); ;
        // The panel clips to a 340 by 200 area and scrolls sideways; its depth is one above the
        // parent so the balls draw on top.
        scrollView.panel.baseClipRegion = new Vector4(0f, 0f, 340, 200);
        scrollView.panel.clipping = UIDrawCall.Clipping.SoftClip;
        scrollView.movement = UIScrollView.Movement.Horizontal;
        scrollView.panel.depth = getParentDepth() + 1;
        grid = UICreate.create<UIGrid>(scrollView.gameObject, -110, 60, 0);
        grid.cellHeight = 110f;
        grid.cellWidth = 110f;
        // The grid fills three 110-unit cells per line before starting a new line.
        grid.maxPerLine = 3;
        grid.repositionNow = true;
        // Only these fixed ids are looked up; one grid cell is built for each item PackListUtil
        // returns for them.
        string[] ids = new string[5]{
        "4230010000001",
        "4230020000001",
        "4230030000001",
        "4230040000001",
        "4230050000001"
         };
        List<ToolVO> arr = PackListUtil.getInstance().getItemsBy_Ids(ids);
        extractBalls = new List<ExtractVo>();
      
        for (int j = 0; j < arr.Count; j++)
        {
            ExtractVo extractBallUnit = UICreate.create<ExtractVo>(grid.gameObject);
            // UIDragScrollView lets a drag that starts on a ball move the scroll view.
            extractBallUnit.gameObject.AddComponent<UIDragScrollView>();
            extractBallUnit.SetUI(arr[j]);
            extractBallUnit.setSize(72, 72);
            extractBallUnit.setBoxColliderPro(new Vector3(0, -18, 0), new Vector3(105, 105, 0));
            extractBalls.Add(extractBallUnit);
        }
        // Calls the first ball's own click handler, as if it had been tapped, so the grid opens
        // with a ball already chosen when any exist.
        if (extractBalls.Count > 0)
        {
            extractBalls[0].SelectedClick(extractBalls[0].gameObject);
        }
        Button useBtn = UICreate.createButton(content, LanUtil.getValue("298018"), 380, -320, 154, 56, 28);
        useBtn.onClick = InlayClick;
        useBtn.setDepth(bg.depth + 1);
        useBtn.styleName = "ButtonOrange";
        useBtn.effectStyle( UILabel.Effect.None, Color.white);
    }

    /// <summary>
    /// Refreshes the window after an inlay. It relies on InlayOK having set currentInlayIndex, and
    /// on nowExtractUnit and nowSelectedGo still pointing to the row and ball that were used.
    /// </summary>
    public void UpdateUI()
    {
        if (itemScoreText != null)
            itemScoreText.text = LanUtil.getValue(110011) + data.score;
        if (itemScoreTotalText != null)
            itemScoreTotalText.text = LanUtil.getValue(110012) + data.synScore;
        nowExtractUnit.ChangeUI(data.extractList[currentInlayIndex - 1], data);
        // The spent ball leaves the list and is destroyed at once, then the grid is laid out again
        // so the remaining cells close the gap.
        extractBalls.Remove(nowSelectedGo.GetComponent<ExtractVo>());
        GameObject.DestroyImmediate(nowSelectedGo);
        grid.repositionNow = true;
        grid.maxPerLine=3;
        grid.Reposition();
        // With balls left, the first becomes the new choice. With none left, nowSelectedGo still
        // refers to the destroyed object; Unity's overloaded null test reports that as null, so
        // the next InlayClick shows the 298019 message.
        if (extractBalls.Count > 0)
        {
            nowSelectedGo = extractBalls[0].gameObject;
            extractBalls[0].SetSelectedState(true);
        }
    }

    /// <summary>
    /// Both a ball and a slot row must be chosen; each missing piece shows its own floating message
    /// and stops the click.
    /// </summary>
    void InlayClick(GameObject go)
    {
        if (nowSelectedGo == null)
        {
            FloatTextControl.addCenterMulti(LanUtil.getValue("298019"));
            return;
        }
        if(nowExtractUnit==null)
        {
            FloatTextControl.addCenterMulti(LanUtil.getValue("298020"));
            return;
        }
        // A non-empty key means the slot already holds an extract. The player then confirms the
        // swap in a dialog that lists the new ball's attribute and the current one, each coloured
        // by quality. An empty slot goes straight to InlayOK.
        if(nowExtractUnit.data.key!="")
        {
            MyAlert.cancelEnable = true;
            PropsVO propsVO = nowSelectedGo.GetComponent<ExtractVo>().data;
            string name = propsVO.extractData.name + "+" + (propsVO.extractData.showPer ? (propsVO.extractData.value+"%") : propsVO.extractData.value.ToString());
            name = FontConfig.makeColorStr(name, ToolUtil.QuasInt[propsVO.extractData.color]);
            string showName = nowExtractUnit.data.name + "+" + (nowExtractUnit.data.showPer ? (nowExtractUnit.data.value+"%") : nowExtractUnit.data.value.ToString()); ;
            showName = FontConfig.makeColorStr(showName, ToolUtil.QuasInt[nowExtractUnit.data.color]);
            MyAlert.getInstance().showWindow(string.Format(LanUtil.getValue("298024"), name, showName), InlayOK);
        }
        else
        {
            InlayOK();
        }
    }
    /// <summary>
    /// Builds the request from the chosen ball's uuid, the equipment uuid and the slot's index. It
    /// records the slot here and in ExtractEquipWindow with updateType inlay, then posts the
    /// sinlayJCBall notification.
    /// </summary>
    void InlayOK()
    {
        msg.InlayJCBall ball = new msg.InlayJCBall();
        ball.balluuid = nowSelectedGo.GetComponent<ExtractVo>().data.uuid;
        ball.euqipuuid = data.uuid;
        ball.number = nowExtractUnit.data.index;
       
        ExtractEquipWindow.instance.updateType = "inlay";
        currentInlayIndex = nowExtractUnit.data.index;
        ExtractEquipWindow.instance.indexInlay = currentInlayIndex;
        AppFacade.getInstance().SendNotification("sinlayJCBall", ball);
    }

    protected override void OnLaterStart()
    {
        base.OnLaterStart();
        titlenameUILabel.text = LanUtil.getValue("298021");
    }

    /// <summary>
    /// The as cast stores null for anything that is not an EquipVO.
    /// </summary>
    public override void SetOpenData(object data)
    {
        this.data = data as EquipVO;
    }
    public override void destroy()
    {
        base.destroy();
    }
}
