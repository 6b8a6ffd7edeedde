/*
 * Confirmation window for handing in snowman items. InitUI builds the text, a submit button and
 * five hidden item slots, then InitData checks each activity item against the bag. Every item the
 * player holds gets a slot, has its bag count written into the shared activity entry, and is added
 * to mdata. Submit sends mdata, and any click closes the window.
 */
using UnityEngine;
using System.Collections.Generic;


public class SnowManSubmitWindow : SubWindow
{
    private List<PackImage> iconlist;
    private msg.ActivityCommitYetiItemList mdata;

    protected override void OnStart()
    {
        InitUI();
    }

    public override void destroy()
    {
        LoadManager.UnloadUnusedAssets();
        base.destroy();
    }

    private void InitUI()
    {
        setSize(480, 240);
        abt = LanUtil.getValue(301012);
        // 3500 is above the starting render queues (3300–3470) that the snowman panel gives its
        // tips.
        updateReaderQ(3500);
        UISprite bg = UICreate.createUISprite(content, "board2", 240, -18);
        bg.SetDimensions(465, 150);
        UILabel mesLabel = UICreate.createLabelType(this.gameObject, "", UIConstant.FontType1, 0, 0, 1, 1, 20);
        mesLabel.depth = 2;
        mesLabel.pivot = UIWidget.Pivot.TopLeft;
        mesLabel.spacingY = 5;
        mesLabel.transform.localPosition = new Vector3(24, -32, 0);
        mesLabel.text = LanUtil.getValue(301013);
        Button button = UICreate.createButton(this.gameObject, LanUtil.getValue(301014), 240, -200);
        button.name = "SubmitBtn";
        button.setDepth(2);
        button.onClick = OnBtnClick;
        button.setSize(150, 50);
        iconlist = new List<PackImage>();
        // Five slots in one row at x = 62, 152, 242, 332 and 422, hidden until InitData gives them
        // an item.
        for (int i = 0; i < 5; i++)
        {
            PackImage image = UICreate.createGameObject(this.gameObject, 62 + i * 90, -106, 10).AddComponent<PackImage>();
            image.setPackImageDepth(3);
            image.cellType = PackConfig.cellClickType.DEFAULT;
            image.gameObject.SetActive(false);
            iconlist.Add(image);
        }
       InitData();
    }

    private void InitData()
    {
        if (SnowManManager.GetInstance().ActivityYetidata != null)
        {
            mdata = new msg.ActivityCommitYetiItemList();
            mdata.itemList = new List<msg.ActivityCommitYetiItem>();
            int id = 0;
            for (int i = 0; i < SnowManManager.GetInstance().ActivityYetidata.itemList.itemList.Count; i++)
            {
                ToolVO vo = PackListUtil.getInstance().getVoInBag(SnowManManager.GetInstance().ActivityYetidata.itemList.itemList[i].itemId.ToString(), false);
                // Items with a count of zero are skipped, and id grows only for held items, so the
                // filled slots stay packed from the left.
                if (vo.counts > 0)
                {
                    iconlist[id].Value = vo;
                    iconlist[id].gameObject.SetActive(true);
                    // Writes the bag count into the manager's own entry, so the submission hands
                    // in every copy held.
                    SnowManManager.GetInstance().ActivityYetidata.itemList.itemList[i].count = (int)vo.counts;
                    mdata.itemList.Add(SnowManManager.GetInstance().ActivityYetidata.itemList.itemList[i]);
                    id++;
                }
            }
        }
    }

    private void OnBtnClick(GameObject go)
    {
        if (go.name == "SubmitBtn")
        {
            AppFacade.getInstance().SendNotification("ScommitYetiItem", mdata);
        }
        // Any click handled here closes the window, whether or not it was the submit button.
        destroy();
    }
}
