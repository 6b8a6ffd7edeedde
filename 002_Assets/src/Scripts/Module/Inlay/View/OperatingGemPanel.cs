/*
 * Shows the chosen gem in a popup with an unload action and, when the gem has an upgrade price, an
 * upgrade action. The gem id comes from IntensifyData.ChoiceGemuid. An upgradeprice of 0 gives a
 * narrow window with a single gem. Any other value gives two boards, the current gem and its
 * next-level gem, plus the upgrade cost. Both buttons close the panel before sending their
 * notification.
 */
using UnityEngine;
using System.Collections.Generic;
using AssemblyCSharp;

public class OperatingGemPanel : SubWindow
{

    private Dictionary<string, object> InlayconfigData;

    #region 初始化UI
    protected override void OnStart()
    {
        z = -550;
        InlayconfigData = ConfigManager.getInstance().getMiniJson("Inlay") as Dictionary<string, object>;
        InitUI();

    }
    public override void destroy()
    {
        LoadManager.UnloadUnusedAssets();
        base.destroy();
    }


    private DragList dragList;

    private void InitUI()
    {
        abt = LanUtil.getValue(LanUtil.getValue(310261));
        updateReaderQ(3450);

        Button unloadbtn = UICreate.createButton(content, LanUtil.getValue(LanUtil.getValue(310262)), 150, -272,154,56);
        unloadbtn.name = "UnloadBtn";
        unloadbtn.setDepth(2);
        unloadbtn.styleName = "ButtonOrange";
        unloadbtn.onClick = OnBtnClick;
        UISprite backtitle = UICreate.createUISprite(content, "board9", 275, -92);
        // Gemid is the text form of the chosen gem id and is the key for every pack and config
        // lookup below.
        var  Gemid = IntensifyData.ChoiceGemuid.ToString();
        // A value of 0 selects the single-gem layout with no upgrade button. Any other value is
        // the base cost that the discount further down works from.
        var jewel= JsonUtil.getInt(PackConfig.getItemByID(Gemid.ToString()), "upgradeprice");
        if (jewel == 0)
        {
            setSize(380,380);
            backtitle.SetDimensions(280,290);
            backtitle.transform.localPosition = new Vector3(190, -92);
            var itemBg = UICreate.createUISprite(content, "board1", 190, -92);
            itemBg.depth = 2;
            itemBg.SetDimensions(196, 256);
            var toolImage = UICreate.createGameObject(itemBg.gameObject, 0, 50, 0).AddComponent<ToolImage>();

            toolImage.setPackImageDepth(getParentDepth() + 1);
            toolImage.cellType = PackConfig.cellClickType.DEFAULT;
            toolImage.Value = MoreUtil.PackVo(Gemid);
            // Here getMes uses its default isadd colour for the bonus values.
            UICreate.createLabelType(itemBg.gameObject, getMes(Gemid), 101021, -70, -50,180,200);
            unloadbtn.setLocation(190, -276,-10);
        }
        else
        {
            setSize(546, 380);
            unloadbtn.setLocation(150,-272,-10);
            backtitle.SetDimensions(518, 290);
            var itemBg1 = UICreate.createUISprite(content, "board1", 120, -80);
            itemBg1.depth = 2;
            itemBg1.SetDimensions(196, 246);
            var itemBg2 = UICreate.createUISprite(content, "board1", 426, -80);
            itemBg2.depth = 2;
            itemBg2.SetDimensions(196, 246);
            UISprite jiantou = UICreate.createUISprite(content, "jiantou", 275, -100);
            #region 加载物品及属性获取
            var toolImage = UICreate.createGameObject(itemBg1.gameObject, 0, 50, 0).AddComponent<ToolImage>();

            toolImage.setPackImageDepth(getParentDepth() + 1);
            toolImage.cellType = PackConfig.cellClickType.DEFAULT;
            toolImage.Value = MoreUtil.PackVo(Gemid);
            // The current gem's bonuses use the non-add colour, and the next-level gem's bonuses
            // further down use the add colour.
            UICreate.createLabelType(itemBg1.gameObject, getMes(Gemid, false), 101021, -70, -50, 180, 200);
            var toolImage1 = UICreate.createGameObject(itemBg2.gameObject, 0, 50, 0).AddComponent<ToolImage>();

            toolImage1.setPackImageDepth(getParentDepth() + 1);
            toolImage1.cellType = PackConfig.cellClickType.DEFAULT;
            var newgemid = JsonUtil.getString(PackConfig.getItemByID(Gemid.ToString()),"nextlvid");
            toolImage1.Value = MoreUtil.PackVo(newgemid);
            UICreate.createLabelType(itemBg2.gameObject, getMes(newgemid), 101021, -70, -50, 180, 200);
            #endregion
            Button GemUpgradebtn = UICreate.createButton(content, LanUtil.getValue(LanUtil.getValue(310263)), 400, -272, 154, 56);
            GemUpgradebtn.name = "GemUpgrade";
            GemUpgradebtn.setDepth(2);
            GemUpgradebtn.onClick = OnBtnClick;
            GemUpgradebtn.styleName = "ButtonOrange";
            UISprite gold = UICreate.createUISprite(content, "money_3", 250, -190);
            gold.SetDimensions(46, 32);
            gold.depth = getParentDepth()+1;
            UILabel goldValue = UICreate.createLabelType(gold.gameObject, "", 101022, 26, 0,1,1);
            goldValue.pivot = UIWidget.Pivot.Left;
            // Builds a twin id, which is a copy of Gemid with the character at index 8 switched
            // between '0' and '1'. If Gemid has '0' there, the twin has '1' and replacechar is
            // Gemid itself. If Gemid has any other character there, the twin has '0' and
            // replacechar is the twin. So for ids longer than eight characters, replacechar is the
            // variant with '0' at index 8. Gemid may be at most 13 characters long to fit the
            // buffer.
            char[] tempmaterilc1 = new char[13];
            char[] gemidaaa = Gemid.ToCharArray();
            char[] replacechar = new char[1];
            for (var i =0;i<gemidaaa.Length;i++)
            {
                if (i == 8)
                {
                    tempmaterilc1[i] = gemidaaa[i] == '0' ? '1' : '0';
                    replacechar = gemidaaa[i] == '0' ? gemidaaa : tempmaterilc1;
                }
                else
                {
                    tempmaterilc1[i] = gemidaaa[i];
                }
            }
            // The count returned for Gemid and its twin decides the cost shown next to the gold
            // icon.
            var xx = PackListUtil.getInstance().getDragInfoVO(new string[]{ Gemid, new string(tempmaterilc1)});
            var countAll = xx.counts;
            // With a count of two or more, the cost shows 0 and a note label is added below the
            // icon.
            if (countAll >= 2)
            {
                goldValue.text = "0";
                UICreate.createLabelType(gold.gameObject, LanUtil.getValue(LanUtil.getValue(310264)), 108018, 25, -29,1,1);
            }
            else
            {
                // Otherwise each counted item lowers the base price by the minPrice of the '0'
                // variant. For example, upgradeprice 100, count 1 and minPrice 30 give 70, while
                // count 0 shows the full 100.
                goldValue.text = (jewel -
              countAll * MoreUtil.PackVo(new string(replacechar)).minPrice
              ).ToString();
            }
        }
    }

    /// <summary>
    /// 获取描述
    /// </summary>
    /// <param name="id"></param>
    /// <param name="isadd"></param>
    /// <returns></returns>
    private string getMes(string id,bool isadd=true)
    {
        // The tag opens an NGUI colour, and the "[-]" after each value closes it, so only the
        // numbers are tinted.
        var addcolor = "";
        if (isadd)
        {
            addcolor = "[41ff00]";
        }
        else
        {
            addcolor = "[ffffff]";
        }
        string dextStr = "";
        //宝石相关信息
        var curItem = JsonUtil.getMiniObject(PackConfig.getItemByID(id.ToString()), "attribute") as List<object>;
        // The item must have an "attribute" list of [name, value] pairs. Pairs with value 0, and
        // names other than the six handled below, add no line.
        foreach (var item in curItem)
        {
            var tempitem = item as List<object>;
            var itemId = tempitem[0].ToString();
            if (double.Parse(tempitem[1].ToString()) == 0)
            {
                continue;
            }
            if (itemId == "attack")
            {
                dextStr += LanUtil.getValue(310265) + addcolor + "+" + tempitem[1] + "[-]" + "\n";
            }
            else if (itemId == "health")
            {
                dextStr += LanUtil.getValue(310266) + addcolor + "+" + tempitem[1] + "[-]" + "\n";
            }
            else if (itemId == "defense")
            {
                dextStr += LanUtil.getValue(310267) + addcolor + "+" + tempitem[1] + "[-]" + "\n";
            }
            else if (itemId == "violent")
            {
                dextStr += LanUtil.getValue(310268) + addcolor + "+" + tempitem[1] + "[-]" + "\n";
            }
            else if (itemId == "crit")
            {
                // crit and avoid are stored as fractions and shown as percentages, so 0.5 becomes
                // "+50%".
                dextStr += LanUtil.getValue(310269) + addcolor + "+" + double.Parse(tempitem[1].ToString()) * 100 + "%[-]" + "\n";
            }
            else if (itemId == "avoid")
            {
                dextStr += LanUtil.getValue(310270) + addcolor + "+" + double.Parse(tempitem[1].ToString()) * 100 + "%[-]" + "\n";
            }
        }
        return dextStr;
    }

    private void OnBtnClick(GameObject go)
    {
        // oneEnter is set before sReplaceJewel is sent, so it is already true when that
        // notification is handled.
        if (go.transform.name == "GemUpgrade")
        {
            destroy();
            InlayMediator.oneEnter = true;
            AppFacade.getInstance().SendNotification("sReplaceJewel");
        }
        else if (go.transform.name == "UnloadBtn")
        {
            destroy();
            AppFacade.getInstance().SendNotification("sRemoveJewel");
        }
     
    }

    #endregion
}
