/*
 * Shows three rows of usable items, each with an item image, a description and a use-or-buy
 * button, and applies the chosen one through PackUtil.UseExpBuff. Row i is defined by the same
 * index in itemlist, binditemlist and Showmeslist, and every count adds the unbound and bound
 * stacks together. SetOpenData supplies the ExpPanel whose potionPer decides whether using a row
 * asks for confirmation first, and xiaolvTipsMediator calls setCounts after an item is used.
 */
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;

public class xiaolvTipsWindow : SubWindow
{
    /// <summary>
    /// The three lists must keep the same length and order; initUI builds one row per itemlist
    /// entry and uses its index into the other two.
    /// </summary>
    private List<string> itemlist = new List<string>() { "3030020000005", "3030030000006","3030030000007" };//itemId拍品id
    private List<string> binditemlist = new List<string>() { "3030020010005", "3030030010006", "3030030010007" };//绑定itemId拍品id
    private List<string> Showmeslist = new List<string>() { "181140", "181141", "181163" };//展示内容
    #region 状态

    private msg.ExpPanel panelInfo;
    
    
    private ToolImage toolImg,toolImg1;

    private string strUUID1, strUUID2;
    
    private Button btnSmall;


    private List<ToolImage> ToolImagelist;
    private List<Button> Buttonlist;

    private int index;
    /// <summary>
    /// potionPer scaled by 100 and truncated, e.g. 0.5 becomes 50; onUseBtn compares it with each
    /// row's own value.
    /// </summary>
    private int potion=0;
    #endregion

    protected override void OnStart()
    {
        AppFacade.getInstance().RegisterMediator(new xiaolvTipsMediator(this));
        initUI();
    }

    public override void destroy()
    {
        base.destroy();
        AppFacade.getInstance().RemoveMediator(xiaolvTipsMediator.NAME);
    }

    public override void SetOpenData(object data)
    {
        base.SetOpenData(data);
        if (data == null)
        {
            panelInfo = new msg.ExpPanel();
        }
        else
        {
            panelInfo = data as msg.ExpPanel;
        }
        potion = (int)(panelInfo.potionPer * 100);
    }
    #region initialization
    private void initUI()
    {
        ToolImagelist = new List<ToolImage>();
        Buttonlist = new List<Button>();

        this.setSize(490, 398);
        abt = LanUtil.getValue(181139);
        UISprite bg2 = UICreate.createUISprite(this.gameObject, "board2", 0, 0);
        bg2.SetDimensions(454, 360);
        bg2.transform.localPosition = new Vector3(245, -200);

        for (int i = 0; i < itemlist.Count; i++)
        {
            UISprite bg1 = UICreate.createUISprite(bg2.gameObject, "board6", 0, 0);
            bg1.SetDimensions(435, 102);

            // Rows step down 110 units from y 116, so the three rows sit at 116, 6 and -104 inside
            // the backing board.
            bg1.transform.localPosition = new Vector3(1, 116 - 110 * (i));
            ToolImage toolImg = UICreate.create<ToolImage>(bg1.gameObject, 0, 0, 0);
            toolImg.Value = MoreUtil.PackVo(itemlist[i]);
            toolImg.isBindImageShow = false;
            toolImg.transform.localPosition = new Vector3(-167, 0.5f);
            toolImg.w = 72;
            toolImg.h = 72;
            toolImg.isCountLabelShow = false;
            toolImg.setDepth(1);
            ToolImagelist.Add(toolImg);

            long count = PackListUtil.getInstance().getDragInfoVO(new string[] { itemlist[i], binditemlist[i] }).counts;
            toolImg.SetNeedCount(count, 1);

            Button btn = UICreate.createButton(bg1.gameObject, count > 0 ? LanUtil.getValue(106003) : LanUtil.getValue(106001), 121, 0, 154, 56, 28);
            // The row index is kept in the button's name; onUseBtn parses it back to find the
            // clicked row.
            btn.name = i.ToString();
            btn.onClick = onUseBtn;
            btn.effectStyle(UILabel.Effect.None, Color.white);
            btn.setDepth(1);
            Buttonlist.Add(btn);

            UILabel label4 = UICreate.createLabelType(bg1.gameObject, LanUtil.getValue(Showmeslist[i]), 101, 0, 0, 1, 1, 20);
            label4.pivot = UIWidget.Pivot.Left;
            label4.transform.localPosition = new Vector3(-116, 0);
            label4.effectStyle = UILabel.Effect.None;
            UISprite SP = UICreate.createUISprite(bg1.gameObject, "icona_up2", 2, 4);
        }
        // Buttons are created with only a label, so this call also applies the style that matches
        // each count.
        setBtnCount();
    }

    bool isSmallEnough()
    {
        return PackListUtil.getInstance().getDragInfoVO(new string[] { "3030020000005", "3030020010005" }).counts > 0;
    }


    public void setCounts()
    {
        setBtnCount();
        setitemCounts();
    }
    void setBtnCount()
    {
        for (int i = 0; i < Buttonlist.Count; i++)
        {
            long count = PackListUtil.getInstance().getDragInfoVO(new string[] { itemlist[i], binditemlist[i] }).counts;
            Buttonlist[i].setText(count > 0 ? LanUtil.getValue(106003) : LanUtil.getValue(106001));
            Buttonlist[i].SetStyleName(count > 0 ? "ButtonCancel" : "ButtonOrange");
        }
    }
  public  void setitemCounts()
    {
        for (int i = 0; i < ToolImagelist.Count; i++)
        {
            long count = PackListUtil.getInstance().getDragInfoVO(new string[] { itemlist[i], binditemlist[i] }).counts;
            ToolImagelist[i].SetNeedCount(count, 1);
        }
    }

    /// <summary>
    /// Returns an empty string when count is not positive, otherwise the uuid of a stack of that id
    /// from PackListUtil.
    /// </summary>
    private string getUUID(string id, long count)
    {
        return count > 0 ? PackListUtil.getInstance().getDragInfoVO(id, true).uuid : "";
    }
    #endregion

    /// <summary>
    /// With items held, a confirmation dialog comes first when a nonzero rate other than the row's
    /// own (50, 100, 200 for rows 0, 1, 2) is active; e.g. potion 100 and row 0 asks first, while
    /// potion 0 or 50 uses at once. With none held, row 2 also shows a floating message and every
    /// row opens quick buy for its unbound id.
    /// </summary>
    void onUseBtn(GameObject go)
    {
        // index is a field, so callback, which may run later from the dialog, uses the row of the
        // latest click.
        index = int.Parse(go.name);
        long count = PackListUtil.getInstance().getDragInfoVO(new string[] { itemlist[index], binditemlist[index] }).counts;
        if (count > 0)
        {
            bool temp = false;
            switch (index)
            {
                case 0: temp = potion != 50 && potion != 0; break;
                case 1: temp = potion != 100 && potion != 0; break;
                case 2: temp = potion != 200 && potion != 0; break;
                default: break;
            }
            if (temp)
            {
                MyAlert.getInstance().showWindow(LanUtil.getValue(181105), callback, "", null, 0, false, 24, 450, 250, 480, true);
            }
            else
            {
                callback();
            }
        }
        else
        {
            if(index == 2)
            {
                FloatTextControl.addCenterMulti(LanUtil.getValue(181164));
            }
            MallConfig.QuickBuy(itemlist[index]);
          
        }
    }

    /// <summary>
    /// Prefers the unbound stack's uuid and falls back to the bound one; getUUID is passed a count
    /// of 1, so it always queries the pack.
    /// </summary>
    void callback()
    {
        PropsVO vo = MoreUtil.PackVo(itemlist[index]) as PropsVO;

        string uuid = getUUID(itemlist[index], 1);
        if (uuid == "")
        {
            uuid = getUUID(binditemlist[index], 1);
        }
        vo.uuid = uuid;
        PackUtil.getInstance().UseExpBuff(vo);
    }
}
