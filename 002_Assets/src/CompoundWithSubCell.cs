/*
 * Shows one compound main category as a clickable list cell. It displays the category name from
 * CompoundConfig and a red dot when any child recipe's materials are all in the bag. When opened,
 * it builds a column of CompoundSubItem children inside its own panel. The open cell is shared
 * through CompoundCenter.NowCompoundwithSubCell, so opening one cell first closes the one that was
 * open. setData has to run before selected or CheckRed, since both read data and subDataList.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using AssemblyCSharp;
public class CompoundWithSubCell :DragListCell{
    private UILabel indexLabel;
    private UILabel nameLabel;
    private UILabel scoreLabel;
    private UISprite boadSprite;

    /// <summary>
    /// Children built while the cell is open; it is empty while the cell is closed.
    /// </summary>
    private List<CompoundSubItem> subItemList;
    List<object> subDataList;
    /// <summary>
    /// Holds the most recently created child and serves only as a temporary during
    /// CreateSubTypeBtn.
    /// </summary>
    private CompoundSubItem subItem;
    private UIPanel subParent;
    private object data;
    private UISprite tipsIcon;
    private UISprite stateIcon;
    protected override void createChildren()
    {
        base.transform.localScale = Vector3.one;
        onClick = onAllClick;
        base.createChildren();
        subItemList = new List<CompoundSubItem>();
        boadSprite = UICreate.createUISprite(gameObject, "btn8", 0, 0);
        boadSprite.SetDimensions(235f, 75f, 1f);
        boadSprite.name = "itemBg";
        stateIcon = UICreate.createUISprite(boadSprite.gameObject, "btnsmall_up1", 60, 0);
        // A 180 degree rotation marks the collapsed state; resetSelecte(true) sets the rotation
        // back to zero.
        stateIcon.transform.localEulerAngles = new Vector3(0, 0, 180);
        nameLabel = UICreate.createLabel(gameObject, "", -30, 0, 200, 30, 24);
        nameLabel.pivot = UIWidget.Pivot.Center;
        nameLabel.effectStyle = UILabel.Effect.None;
        nameLabel.name = "nameLabel";
        nameLabel.depth = 2;
        nameLabel.transform.localPosition = new Vector3(-30, 0, 0);
        // Child rows hang 65 units below the cell, and CreateSubTypeBtn stacks them downward from
        // here.
        subParent = UICreate.createGameObject(gameObject, 0, -65, 0).AddComponent<UIPanel>();
        subParent.name = "subParent";
        subParent.depth = PopupUtil.getNewDepth();
        subParent.clipping = UIDrawCall.Clipping.ConstrainButDontClip;
        subParent.baseClipRegion = new Vector4(0, -226, 300, 654);
        tipsIcon = UICreate.createUISprite(gameObject, "hongdian", 95, 20);
        tipsIcon.depth = 3;
        // Stays hidden until CheckRed finds a child recipe that can be crafted.
        tipsIcon.gameObject.SetActive(false);
    }

    /// <summary>
    /// go is this cell's GameObject. There are three cases: with no open cell, this cell opens;
    /// with another cell open, that cell closes and this one opens; clicking the open cell closes
    /// it, clears the shared selection and returns the material window's drag list to page 1 when
    /// that window exists.
    /// </summary>
    private void onAllClick(GameObject go)
    {
        
        if (CompoundCenter.NowCompoundwithSubCell == null)
        {
            CompoundCenter.NowCompoundwithSubCell = go;
            resetSelecte(true);
            selected(true);
        }
        else if (CompoundCenter.NowCompoundwithSubCell != go)
        {
            // The old cell's children are cleaned before its arrow is reset and before the shared
            // reference moves to this cell.
            CompoundCenter.NowCompoundwithSubCell.GetComponent<CompoundWithSubCell>().selected(false);
            CompoundCenter.NowCompoundwithSubCell.GetComponent<CompoundWithSubCell>().resetSelecte(false);
            CompoundCenter.NowCompoundwithSubCell = go;
            resetSelecte(true);
            selected(true);
        }
        else
        {
            CompoundCenter.NowCompoundwithSubCell.GetComponent<CompoundWithSubCell>().selected(false);
            CompoundCenter.NowCompoundwithSubCell.GetComponent<CompoundWithSubCell>().resetSelecte(false);
            CompoundCenter.NowCompoundwithSubCell = null;
            if (MaterialCompoundWindow._MaterialCompoundWindow != null){
                MaterialCompoundWindow._MaterialCompoundWindow.dragList.jumpToPage(1, true);
            }
        }
    }

    /// <summary>
    /// Sends CLICK_CompoundMAINTYPE with select as 1 or 0 and the child count, then builds the
    /// children or cleans them.
    /// </summary>
    public void selected(bool s)
    {
        Hashtable reqHashTable = new Hashtable();
        reqHashTable.Add("select", s?1:0);
        reqHashTable.Add("count", subDataList.Count);
        AppFacade.getInstance().SendNotification("CLICK_CompoundMAINTYPE", reqHashTable);
        if (s)
        {
            CreateSubTypeBtn();
        }
        else
        {
            // Each child is cleaned and its slot nulled before the list is cleared, which leaves
            // the cell ready for the next open.
            for (int i = subItemList.Count, j = 0; j < i; ++j)
            {
                subItemList[j].Clean();
                subItemList[j] = null;
            }
            subItemList.Clear();
        }
    }

    protected override void setData(object v)
    {
        data = v;
        initData();
    }

    /// <summary>
    /// data's string form is the config key. For key "5", this reads "5.name" for the label and
    /// "5.allChildren" for the child keys, and it also names the GameObject "5". Each call also
    /// adds this cell to CompoundCenter.CompoundWithSubCelllist.
    /// </summary>
    private void initData()
    {
        name = data.ToString();
        // The bracketed hex prefix is an NGUI colour tag for the label text.
        nameLabel.text = "[3C646E]" + JsonUtil.getString(CompoundConfig.getConfig(), data.ToString() + ".name");
        subDataList = JsonUtil.getMiniObject(CompoundConfig.getConfig(), data.ToString() + ".allChildren") as List<object>;
        CompoundCenter.CompoundWithSubCelllist.Add(this);
        CheckRed();
    }

    /// <summary>
    /// Hides the dot and refreshes each open child's own dot. It then checks every child's ".need"
    /// list of [itemId, amount] pairs. The dot lights at the first child whose pairs are all
    /// covered by bag counts. Example: with need [[101,3],[102,1]] and 5 and 0 in the bag, item 102
    /// fails.
    /// </summary>
    public void CheckRed()
    {
        tipsIcon.gameObject.SetActive(false);
        if (subItemList != null)
        {
            for (int i = 0; i < subItemList.Count; i++)
            {
                subItemList[i].CheckRed();

            }
        }
        List<object> subptypes = JsonUtil.getMiniObject(CompoundConfig.getConfig(), data.ToString() + ".allChildren") as List<object>;

        for (int i = 0; i < subptypes.Count; i++)
        {
            List<object> canCompoundList = JsonUtil.getMiniObject(CompoundConfig.getConfig(), subptypes[i].ToString() + ".need") as List<object>;
            if (canCompoundList != null)
            {
                // Starting from Count > 0 means a child with an empty need list never lights the
                // dot.
                bool issuccess = canCompoundList.Count > 0;
                for (int j = 0; j < canCompoundList.Count; j++)
                {
                    List<object> cls = canCompoundList[j] as List<object>;
                    if (PackListUtil.getInstance().getDragInfoVO(cls[0].ToString(), true).counts < int.Parse(cls[1].ToString()))
                    {
                        issuccess = false;
                        break;
                    }
                    
                }
                if (issuccess)
                {
                    tipsIcon.gameObject.SetActive(true);
                    return;
                }
            }
        }
    }

    public void resetSelecte(bool light)
    {
        stateIcon.transform.localEulerAngles = light ? Vector3.zero : new Vector3(0, 0, 180);
    }

    public override void clean()
    {
        if (boadSprite != null)
        {
            boadSprite = null;
        }
        base.clean();
    }

    /// <summary>
    /// Row j is placed at y = -65*j (0, -65, -130, ...), is named after its child key, and receives
    /// SetData(1, key).
    /// </summary>
    private void CreateSubTypeBtn()
    {
        for (int i = subDataList.Count, j = 0; j < i; ++j) 
        {
            subItem = UICreate.create<CompoundSubItem>(subParent.gameObject, 0, -j * 65, 0);
            subItem.name = subDataList[j].ToString();

            subItem.SetData(1, subDataList[j]);

            subItemList.Add(subItem);
        }
    }
}
