/*
 * Provides one cell of the level award list, showing a reward level, its item icons and a claim
 * button. The state in the row data sets the button text and whether it can be clicked.
 * createChildren builds the fixed widgets once, and setData adds one icon per reward item.
 * Clicking the button sends "s_GetLvAward" with the row's level, and rGetAward marks the row
 * claimed once the server confirms.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class LevelAwardItem : DragListCell
{
    UISprite bg;
    Button getBtn;
    UILabel tipsLabel;
    List<ToolImage> imageArr;
    ToolImage image;
    /// <summary>
    /// Row data from setData; the window reads it to find rows by level and to pick where to
    /// scroll.
    /// </summary>
    public Proto.ProtoLvlReward bc;

    protected override void createChildren()
    {
        imageArr=new List<ToolImage>();
        base.createChildren();
        // Each widget is built only while its field is null, so a second createChildren call does
        // not duplicate it.
        if (bg == null)
        {
            bg = UICreate.createUISprite(gameObject, "defaultBaseboard6", 114, 0);
            bg.SetDimensions(458, 90);
            bg.depth = 1;
            bg.name = "Bg";
        }

        if (getBtn == null)
        {
            getBtn =UICreate.createButton(this.gameObject,LanUtil.getValue(100353), 280, 0, 104, 50,28);
            getBtn.name = "GetBtn";
            getBtn.onClick = OnGetAward;
            getBtn.setDepth(3);
            getBtn.enable=false;
        }

        if (tipsLabel == null)
        {
            tipsLabel = UICreate.createColorLabel(gameObject, "", -90, 63, 100, 30, 20);
            tipsLabel.fontSize = 25;
            tipsLabel.effectStyle = UILabel.Effect.Outline;
            tipsLabel.depth = 3;
            tipsLabel.name = "tipsLabel";
        }
    }

    void OnGetAward(GameObject go)
    {
        AppFacade.getInstance().SendNotification("s_GetLvAward", bc.level);
    }

    protected override void setData(object data)
    {
        bc = data as Proto.ProtoLvlReward;
        base.setData(data);

        // Icons are spaced 82 apart starting at x = -70, so the third item (j = 2) sits at 94.
        for (int i = bc.items.Count,j=0; j < i; j++)
        {
            GameObject pIcon = UICreate.createGameObject(this.gameObject, 0, 0, 0);
            pIcon.AddComponent<UIDragPanelContents>();
            pIcon.name = "ToolImage_" + j;
            image = pIcon.AddComponent<ToolImage>();
            ToolVO toolVO = MoreUtil.PackVo(bc.items[j].id.ToString());
            toolVO.counts = bc.items[j].amount;
            toolVO.bind = bc.items[j].bind ;
            image.setPackImageDepth(5);
            image.setSize(PackUtil.packImageWidth, PackUtil.packImageHeight);
            image.cellType = PackConfig.cellClickType.DEFAULT;
            image.setLocation(-70 + j*82,0,0);
            image.Value = toolVO;
            imageArr.Add(image);
        }

        tipsLabel.text =string.Format(LanUtil.getValue(100361),transLvl(bc.level));

        // validate 0 shows the claim text with the button disabled, 1 enables it, and any other
        // value shows the claimed text, disabled.
        if (bc.validate == 0)//不可领取
        {
            getBtn.setText(LanUtil.getValue(100353));
            getBtn.enable = false;
        }
        else if(bc.validate==1)//可领取
        {
            getBtn.setText(LanUtil.getValue(100353));
            getBtn.enable = true;
        }
        else//已经领取
        {
            getBtn.setText(LanUtil.getValue(100354));
            getBtn.enable = false;
        }
    }

    string transLvl(int lvl)
    {
        // Levels above 1000 are split into two parts for the format string: 2050 becomes 2 and 50.
        // Levels of 1000 or below take the single remainder path with the 100363 suffix, for
        // example 85 followed by that text.
        if (lvl > 1000)
            return string.Format(LanUtil.getValue("100362"), (lvl / 1000), (lvl % 1000));
        else return (lvl % 1000) + LanUtil.getValue("100363");
        
    }

    /// <summary>
    /// Called by the window for the row whose level the server confirmed; it changes only the
    /// button, not bc.validate.
    /// </summary>
    public void rGetAward()
    {
        getBtn.setText(LanUtil.getValue(100354));
        getBtn.enable = false;
    }

    public override void clean()
    {
        base.clean();
        if(tipsLabel!=null)
        {
            tipsLabel.text = "";
            tipsLabel = null;
        }

        // Cleans each icon and empties and drops the list, then clears the image field that still
        // refers to the last icon created.
        if (imageArr!=null && imageArr.Count>0)
        {
            for (int i = imageArr.Count, j = 0; j < i;j++ )
            {
                imageArr[j].Clean();
                imageArr[j] = null;
            }
            imageArr.Clear();
            imageArr = null;
        }
        if (image != null)
        {
            image.Clean();
            image = null;
        }
    }
}
