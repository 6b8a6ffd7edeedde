/*
 * One row in the list of equipment waiting for extraction: a board sprite holding the item icon,
 * the item name and a location label, plus a hidden selection frame. SetUIData builds all of this
 * once. Clicking the board marks this row as the only selected one in ExtractEquipWindow and
 * passes its item on for display.
 */
using UnityEngine;


public class WaitExtractEquipCell : MonoBehaviour
{

    public EquipVO data;
    public int index;

    private UISprite selectedIcon;//选中标识


    public void SetUIData(EquipVO vo, int i)
    {
        data = vo;
        index = i;
        // The board carries the click handler, so the whole row acts as the button.
        UISprite boardSprite = UICreate.createUISprite(gameObject, "board3_1", 0, 0, ShowEquipMsg, MyUISettings.atlas4);//提取装备的按钮
        boardSprite.depth = 1;
        boardSprite.SetDimensions(305, 100);
        // Lets drags that start on the board scroll the enclosing scroll view instead of stopping
        // at the row.
        boardSprite.gameObject.AddComponent<UIDragScrollView>();

       

        ToolImage tool = UICreate.create<ToolImage>(boardSprite.gameObject, -100, 0, 0);//按钮中的装备图标
        tool.setPackImageDepth(boardSprite.depth + 1);
        tool.showItemCount = false;
        tool.cellType = PackConfig.cellClickType.DEFAULT;
        tool.Value = data;
        UILabel nameLabel = UICreate.createLabel(boardSprite.gameObject, ToolUtil.getEquipItemName(data, ""), -40, 25, 100, 30, 20);//装备名称
        nameLabel.depth = boardSprite.depth + 1;
        nameLabel.effectStyle = UILabel.Effect.None;

        // packType 1 uses one text key and every other pack type uses the other; both labels share
        // the same position and style.
        if (data.packType == 1)
        {
            UILabel levelLabel = UICreate.createLabel(boardSprite.gameObject, LanUtil.getValue("298004"), -40, -25, 100, 30, 20);
            levelLabel.depth = boardSprite.depth + 1;
            levelLabel.effectStyle = UILabel.Effect.None;
        }
        else
        {
            UILabel levelLabel = UICreate.createLabel(boardSprite.gameObject, LanUtil.getValue("298003"), -40, -25, 100, 30, 20);
            levelLabel.depth = boardSprite.depth + 1;
            levelLabel.effectStyle = UILabel.Effect.None;
        }


        //初始化选中标识
        selectedIcon = UICreate.createUISprite(gameObject, "frame_xuanzhong", 0, 0, null, null);
        // Two above the board, so the frame draws over the icon and labels, which sit one above
        // it.
        selectedIcon.depth = boardSprite.depth + 2;
        selectedIcon.SetDimensions(312, 111);
        selectedIcon.gameObject.SetActive(false);

    }


    public void SelectedState(bool isShow)
    {

        selectedIcon.gameObject.SetActive(isShow);

    }
    /// <summary>
    /// The previous row is found through ExtractEquipWindow.instance.nowExtraBtn and unmarked. Rows
    /// are told apart by GameObject name, so re-clicking the selected row leaves it selected.
    /// ChangeExtraMsg runs on every click, repeats included.
    /// </summary>
    public void ShowEquipMsg(GameObject go)
    {
        if (ExtractEquipWindow.instance.nowExtraBtn == null)
        {
            ExtractEquipWindow.instance.nowExtraBtn = gameObject;
            SelectedState(true);

           
        }
        else
        {
            if (ExtractEquipWindow.instance.nowExtraBtn.name != gameObject.name)
            {
                ExtractEquipWindow.instance.nowExtraBtn.GetComponent<WaitExtractEquipCell>().SelectedState(false);
                ExtractEquipWindow.instance.nowExtraBtn = gameObject;
                SelectedState(true);
            }
        }
        ExtractEquipWindow.instance.ChangeExtraMsg(data);
    }

   
}
