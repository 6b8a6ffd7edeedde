/*
 * Lists item-drop records in a scrolling window, one line per drop, with the time, player, map,
 * occupation name and a colour-tagged item name. SetOpenData must be given a msg.DropList before
 * OnStart, and OnStart loads the "robot" config before InitUI because every row looks up its
 * occupation there. If there are no drops, InitUI shows a single message label. Otherwise it
 * builds one row per drop, and createListContent records the tallest row in posY, which then
 * becomes the grid's row spacing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using AssemblyCSharp;

public class fieldRecordView:SubWindow
{
    private string des;
    private List<msg.DropItem> drop;
    private GameObject DragP;
    private UIGrid grid;
    private Dictionary<string, object> robot;
    private int posY;


    protected override void OnStart()
    {
        base.OnStart();
        // This is loaded before InitUI because createListContent reads it for every row.
        robot = ConfigManager.getInstance().getMiniJson("robot") as Dictionary<string, object>;
        InitUI();
    }

    public void InitUI()
    {
        setSize(600, 434);
        z = -550;

        abt = LanUtil.getValue(115010);



        UISprite boardSprite = UICreate.createUISprite(gameObject, "board2", 0, 0);
        boardSprite.SetDimensions(556, 401);
        boardSprite.transform.localPosition = new Vector3(300, -215);


        DragP = initDragPanel(gameObject.transform, "", 522, 312);

        // With no drops, only a text label is added and the grid is left empty.
        if (drop.Count <= 0)
        {
            UILabel recordLabel = UICreate.createLabelType(gameObject, LanUtil.getValue(115022), 124, 297, -213, 1, 1, 20);
        }
        else
        {
            for (int j = 0; j < drop.Count; j++)
            {
                createListContent(DragP, drop[j]);
            }
            // All rows share one cell height taken from posY, so tall and short rows are spaced
            // evenly.
            grid.cellHeight = posY;
            grid.Reposition();
        }
    }

    void createListContent(GameObject p, msg.DropItem d)
    {
        GameObject g = new GameObject();
        g.name = "coc";
        g.transform.parent = p.transform;
        g.transform.localPosition = new Vector3(0, 0, 0);
        g.transform.localScale = Vector3.one;

        BoxCollider boxCollider = g.AddComponent<BoxCollider>();
        boxCollider.size = new Vector3(500, 60);
        boxCollider.center = new Vector3(240, 0);
        UIDragScrollView scrollView = g.AddComponent<UIDragScrollView>();
        scrollView.scrollView = p.GetComponent<UIScrollView>();

        UILabel desLabel = UICreate.createLabelType(g, "", 101, 0, 0, 1, 1, 20);
        desLabel.pivot = UIWidget.Pivot.Left;
        desLabel.overflowMethod = UILabel.Overflow.ResizeHeight;
        desLabel.SetDimensions(547, 20);
        desLabel.transform.localPosition = Vector3.zero;
        desLabel.spacingY =4;
        // The time value goes through its string form so that it can be parsed as a long for
        // TimeUtil.
        DateTime dataTime = TimeUtil.getNow(long.Parse(d.time.ToString()));
        // A full-width space separates the date part from the time part.
        string format = dataTime.ToString("yyyy-M-d　") +
                        dataTime.ToString("HH:mm:ss");


        string userName = d.name;
        string mapNanme = d.map;
        string occName = "";
        // If the occupation is missing from the robot config, occName stays empty and that slot in
        // the text is blank.
        if (robot.ContainsKey(d.occ.ToString()))
        {
            Dictionary<string, object> ocuTemp = robot[d.occ.ToString()] as Dictionary<string, object>;
            occName = JsonUtil.getString(ocuTemp, "name");
        }



        PackUpdateVO temp;
        msg.SingleItem data = d.item;
        // A pack-update record is built from the dropped item so that PlayerInfoUtil can resolve
        // its equipment name.
        temp = new PackUpdateVO()
        {
            packType = 1,
            id = data.itemId.ToString(),
            uuid = data.uuid,
            count = data.count,
            index = (int)data.number,
            iMsg = data.iMsg,
        };
        EquipVO tempEquip = PlayerInfoUtil.setEquipInfo(temp);
        ToolVO itemVo = MoreUtil.PackVo(data.itemId.ToString());
        // The item name is wrapped in the colour markup picked by the item's colour index and
        // closed with "[-]".
        string itemName = string.Format("[{0}]", ToolUtil.QuasInt[itemVo.color]) + tempEquip.name + "[-]";

        desLabel.text =string.Format(LanUtil.getValue(115050),format,userName,mapNanme,occName,itemName);

        // The label's Left pivot centres it on y = 0, so half its height plus 5 places the
        // separator just under the text.
        UISprite lineSprite = UICreate.createUISprite(g, "Line", 265, -desLabel.height / 2 - 5);
        lineSprite.SetDimensions(560, 6);

        // posY changes only when a row is taller than it, and then becomes that height plus 10.
        // For example, heights 40, 46 and 52 give 50, then stay 50, then become 62.
        if (desLabel.height > posY)
            posY = desLabel.height+10;
    }

    public override void SetOpenData(object data)
    {
        msg.DropList listInfo = data as msg.DropList;
        // A null or non-DropList argument fails here, because dropList is read without a check.
        drop = listInfo.dropList;
    }
    public GameObject initDragPanel(Transform parent, string name, float sizeX, float sizeY)
    {
        GameObject dragPanel = new GameObject();

        dragPanel.name = "DragPanel";
        dragPanel.transform.parent = parent;
        dragPanel.transform.localPosition = new Vector3(35, -59, 0);
        dragPanel.transform.localScale = Vector3.one;

        UIScrollView scrollView = dragPanel.AddComponent<UIScrollView>();
        scrollView.disableDragIfFits = true;
        UIPanel panel = dragPanel.GetComponent<UIPanel>();
        panel.clipping = UIDrawCall.Clipping.SoftClip;

        panel.clipOffset = new Vector2(0, 0);
        panel.clipSoftness = new Vector2(4, 4);
        panel.clipRange = new Vector4(264, -156, 560, 394);

        // The clipped list draws one level above the parent window's depth.
        panel.depth = getParentDepth() + 1;


        grid = dragPanel.AddComponent<UIGrid>();
        grid.sorting = UIGrid.Sorting.Alphabetic;
        grid.maxPerLine = 1;
        grid.cellHeight = 60;
        scrollView.movement = UIScrollView.Movement.Vertical;
        scrollView.contentPivot = UIWidget.Pivot.Bottom;

        return dragPanel;
    }
    protected override void OnLaterStart()
    {
        base.OnLaterStart();
        AddReaderQ(10);

    }
}
