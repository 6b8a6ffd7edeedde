/*
 * Displays one exchange row: up to five material icons joined by connector symbols, a reward icon,
 * a remaining-count label and an exchange button. createChildren builds a fixed pool of hidden
 * widgets once. Each setData stores the row object, and initData re-reads the activity config for
 * that exchange's index, hides every pooled widget, then shows only those the config needs. The
 * button is enabled and styled orange only when every material entry is held and the exchange
 * limit is not used up. Clicking it posts "S_jiziExchange" with the row's index.
 */
using AssemblyCSharp;
using msg;
using System.Collections.Generic;
using UnityEngine;

public class JiziCell : DragListCell
{
    private UILabel numLabel;
    private UILabel nameLabel;
    private UISprite boadSprite;
    /// <summary>
    /// Six slots at x = -422 + i*130. Materials fill from slot 0, and the reward takes the slot
    /// right after the last material.
    /// </summary>
    private List<ToolImage> iconlist;
    /// <summary>
    /// Five connector images at x = -356 + i*130, each between two adjacent icon slots; for example
    /// i = 0 at -356 lies between the icons at -422 and -292.
    /// </summary>
    private List<UIAtlasImage> Symbollist;
    
    private Button GetGradereward;

    /// <summary>
    /// Row object last passed to setData; initData casts it to JiziExchange.
    /// </summary>
    private object data;

    private JiziExchange _JiziExchange;
    protected override void createChildren()
    {
        this.transform.localScale = Vector3.one;
        this.onClick = onAllClick;
        base.createChildren();

        boadSprite = UICreate.createUISprite(this.gameObject, "board3_1", 0, 0, null, MyUISettings.atlas4);
        boadSprite.SetDimensions(945, 102);
        boadSprite.depth = 1;
        boadSprite.name = "itemBg";

        iconlist = new List<ToolImage>();
        for (int i = 0; i < 6; i++)
        {
            ToolImage icon = UICreate.createGameObject(this.gameObject, -422 + i * 130, 0, 10).AddComponent<ToolImage>();
            icon.setPackImageDepth(3);
            icon.cellType = PackConfig.cellClickType.GETURL;
            icon.gameObject.SetActive(false);
            iconlist.Add(icon);
        }

        Symbollist = new List<UIAtlasImage>();
        for (int i = 0; i < 5; i++)
        {
            UIAtlasImage Symbol = UICreate.createUIAtlasImage(this.gameObject, UrlManager.ModuleAtlasPath("activity", "yuling_icon_5"), -356 + i * 130, 0, 35, 37);
            Symbol.setDepth(3);
            Symbol.gameObject.SetActive(false);
            Symbollist.Add(Symbol);
        }



        numLabel = UICreate.createLabelType(this.gameObject, "", 124018, 372, -32, 1, 1, 20);
        numLabel.depth = 3;

        GetGradereward = UICreate.createButton(this.gameObject, LanUtil.getValue(266033), 380, 0, 154, 56, 28);
        GetGradereward.transform.localPosition = new Vector3(380f, 10, 10);
        GetGradereward.name = "GetGradereward";
        GetGradereward.setDepth(3);
        // Only this button posts the exchange; the row's own onClick handler (onAllClick) has an
        // empty body.
        GetGradereward.onClick = onClickHandler;
        GetGradereward.setSize(150, 50);
    }

    void onClickHandler(GameObject go)
    {
        // Sends the exchange index, so setData must have set _JiziExchange before the button can
        // be clicked.
        AppFacade.getInstance().SendNotification("S_jiziExchange", _JiziExchange.index);
    }

    public void onAllClick(GameObject go)
    {
      

    }


    protected override void setData(object v)
    {
        data = v;
        initData();
    }

    private void initData()
    {
        _JiziExchange = data as JiziExchange;

        // The list reuses cells, so everything shown for a previous row is hidden before the new
        // row is laid out.
        for (int i = 0; i < iconlist.Count; i++)
        {
            iconlist[i].gameObject.SetActive(false);
        }
        for (int i = 0; i < Symbollist.Count; i++)
        {
            Symbollist[i].gameObject.SetActive(false);
        }

        // Each material entry is a list whose first element is an item id. An entry that is not a
        // list leaves its slot hidden but still counts toward list.Count.
        List<object> list = JsonUtil.getMiniObject(ActivityManager.GetInstance().GetActivityconfig(), "100000001.jizi." + _JiziExchange.index + ".Material") as List<object>;
        int minilength = 0;
        bool isGray = false;
        // isGray ends up true only when Graycount equals list.Count, meaning every material entry
        // is held. The per-item assignments inside the loop are overwritten by the check after it.
        if (list != null)
        {
            int Graycount = 0;
            for (int i = 0; i < list.Count; i++)
            {
                List<object> arr = list[i] as List<object>;
                if (arr != null)
                {
                    iconlist[i].Value = MoreUtil.getVoById(arr[0].ToString());
                    iconlist[i].gameObject.SetActive(true);
                    // A held material shows the owned quantity; a missing one shows no count.
                    if (PackListUtil.getInstance().getDragInfoVO(arr[0].ToString(), true).counts > 0)
                    {
                        Graycount++;
                        iconlist[i].counts = PackListUtil.getInstance().getDragInfoVO(arr[0].ToString(), true).counts;
                        iconlist[i].showItemCount = true;
                        isGray = true;
                    }
                    else
                    {
                        iconlist[i].counts = 1;
                        iconlist[i].showItemCount = false;
                        isGray = false;
                    }

                }
            }
            if (Graycount < list.Count)
            {
                isGray = false;
            }
            else
            {
                isGray = true;
            }
            // There is one symbol per gap between materials plus one before the reward. With 3
            // materials, minilength = 2: symbols 0 and 1 get the connector image, and symbol 2
            // gets the image placed before the reward.
            minilength = list.Count - 1;
        }

        for (int i = 0; i < minilength; i++)
        {
            Symbollist[i].Url = UrlManager.ModuleAtlasPath("activity", "yuling_icon_5");
            Symbollist[minilength].setSize(42, 44);
            Symbollist[i].gameObject.SetActive(true);
        }

        // The symbol at minilength separates the last material from the reward, which goes in
        // iconlist[list.Count].
        Symbollist[minilength].Url = UrlManager.ModuleAtlasPath("activity", "yuling_icon_6");
        Symbollist[minilength].setSize(41, 27);
        Symbollist[minilength].gameObject.SetActive(true);

        // The reward entry holds the item id at index 0 and the amount at index 1.
        List<object> awardlist = JsonUtil.getMiniObject(ActivityManager.GetInstance().GetActivityconfig(), "100000001.jizi." + _JiziExchange.index + ".award") as List<object>;
        if (awardlist != null)
        {
                iconlist[list.Count].Value = MoreUtil.getVoById(awardlist[0].ToString());
                iconlist[list.Count].counts = int.Parse(awardlist[1].ToString());
                iconlist[list.Count].gameObject.SetActive(true);
        }

        // A limit of 0 shows text 266034 with no counter. Otherwise the remaining count follows
        // text 266035, and a remaining count of 0 disables the button even when all materials are
        // held.
        int maxCount = JsonUtil.getInt(ActivityManager.GetInstance().GetActivityconfig(), "100000001.jizi." + _JiziExchange.index + ".limit");

        if (maxCount == 0)
        {
            numLabel.text =  LanUtil.getValue(266034);
        }
        else
        {
            numLabel.text =  LanUtil.getValue(266035) + _JiziExchange.remainCount;

            if (_JiziExchange.remainCount == 0)
            {
                isGray = false;
            }
        }

        // Enabled rows use the larger board (966x120); disabled rows return to the 945x102 board
        // set in createChildren.
        if (isGray)
        {
            boadSprite.spriteName = "board3_2";
            boadSprite.SetDimensions(966, 120);
        }
        else
        {
            boadSprite.spriteName = "board3_1";
            boadSprite.SetDimensions(945, 102);
        }
        GetGradereward.enable = isGray;
        GetGradereward.SetStyleName(isGray ? "ButtonOrange" : "ButtonGray");
    }

    public override void clean()
    {
        if (boadSprite != null)
        {
            // Drops the sprite reference before the base class cleans the cell.
            boadSprite = null;
        }
        base.clean();
    }
}
