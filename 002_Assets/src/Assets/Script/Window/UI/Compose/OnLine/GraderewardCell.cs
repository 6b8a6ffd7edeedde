/*
 * Renders one row of the level-gift list: a background board, a title tag holding a level label,
 * five reward icon slots, a remaining-count label, three status marks and a claim button.
 * createChildren builds every widget once, and setData stores the incoming pack and calls
 * toinitshowdata, which fills the widgets from the WelfareManager config under the pack's index
 * and switches visibility and styling by the pack's state. Each refresh hides all icons first, so
 * data shown earlier in this cell does not linger. The button records this cell on WelfareManager
 * and then sends the claim notification; an icon click opens that item's detail view.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;

public class GraderewardCell : DragListCell
{
    private UILabel numLabel;
    private UILabel nameLabel;
    private UILabel levelLab;
    
    /// <summary>
    /// Three status marks and the claim button sit at the same right-hand spot (x 365 to 370);
    /// toinitshowdata shows at most one of them for states 0 to 3.
    /// </summary>
    private FinishLabel yiState;
    private FinishLabel cuoState;
    private FinishLabel weiState;
    private UISprite flower;
    private UISprite biaoqian;
    
    private UISprite boadSprite;
    /// <summary>
    /// Five reusable reward slots created in createChildren; they stay hidden until toinitshowdata
    /// gives them an item.
    /// </summary>
    private List<PackImage> iconlist;
    /// <summary>
    /// Raw value passed to setData, cast to msg.GiftPackState in initData.
    /// </summary>
    private System.Object data;
    private msg.GiftPackState _GiftPackState;
    private Button GetGradereward;
    /// <summary>
    /// Builds the widget tree once; onClick is assigned before base.createChildren runs, and
    /// children are nested so that board, tag, flower and level label draw in rising depth order.
    /// </summary>
    protected override void createChildren()
    {
        this.transform.localScale = Vector3.one;
        onClick = onAllClick;
		base.createChildren();
		boadSprite = UICreate.createUISprite(gameObject, "board4_1", 0, 0, null, MyUISettings.atlas4);
        boadSprite.SetDimensions(950, 105);
        boadSprite.depth = 1;
        boadSprite.name = "itemBg";

        biaoqian = UICreate.createUISprite(boadSprite.gameObject, "fuli_tittlebg1", -358, 0, null, null);
        biaoqian.SetDimensions(230, 100);

        flower = UICreate.createUISprite(biaoqian.gameObject, "fuli_tittlewl1", -17, 0, null, null);
        // Flower is drawn 10 depth steps above the tag, and the level label one step above the
        // flower, so the text stays on top.
        flower.depth = biaoqian.depth + 10;
        flower.SetDimensions(174, 80);

        levelLab = UICreate.createLabelType(biaoqian.gameObject, "", 127, -17, 20, 158, 40, 32);
        levelLab.depth =flower.depth + 1;
        levelLab.pivot = UIWidget.Pivot.Center;
        levelLab.transform.localPosition = new Vector3(-17, 10, 0);
        
        
        iconlist = new List<PackImage>();
		// Slots are spaced 100 units apart from x = -160, giving -160, -60, 40, 140 and 240; each
		// starts hidden and routes clicks to onTipClick.
		for (int i = 0; i < 5; i++)
		{
            PackImage image = UICreate.createGameObject(gameObject, -160 + (i * 100), 0, 10).AddComponent<PackImage>();
            image.setPackImageDepth(3);
			image.gameObject.SetActive(false);
            image.onClick = onTipClick;
			iconlist.Add(image);
        }
        numLabel = UICreate.createLabelType(gameObject, "", 101025, -370, -22, 1, 1,20);

        yiState = UICreate.createfinishlabel(boadSprite.gameObject, 0, 365, 0, 0);
        yiState.transform.localPosition=new Vector3(370,0,10);
        yiState.gameObject.SetActive(false);
        yiState.setDepth(3);

        weiState = UICreate.createfinishlabel(boadSprite.gameObject, 3, 365, 0, 0);
        weiState.setDepth(3);
        cuoState = UICreate.createfinishlabel(boadSprite.gameObject, 1, 365, 0, 0);
        cuoState.setDepth(3);
        cuoState.setText(LanUtil.getValue(310069));
        // The claim button starts visible; toinitshowdata hides it for every state except 1.
        GetGradereward = UICreate.createButton(gameObject,LanUtil.getValue(267021),380, 0, 154, 56, 28);
        GetGradereward.SetStyleName("ButtonOrange");
        GetGradereward.transform.localPosition = new Vector3(370, 0, 10);
        GetGradereward.name = "GetGradereward";
        GetGradereward.setDepth(3);
        GetGradereward.onClick = onClickHandler;
        GetGradereward.setSize(150,50);
    }
    /// <summary>
    /// Stores this cell on the WelfareManager singleton before sending "sgetAward" with the pack
    /// index, so the cell is already recorded when the notification is handled during the send.
    /// </summary>
    void onClickHandler(GameObject go)
    {
        WelfareManager.GetInstance().GraderewardCell = this;
        AppFacade.getInstance().SendNotification("sgetAward",_GiftPackState.index);
    }
    public void onAllClick(GameObject go)
    {
        
    }
    /// <summary>
    /// Each icon's GameObject name was set to its item id in toinitshowdata, so the name alone
    /// resolves the item for the detail view.
    /// </summary>
    public void onTipClick(GameObject go)
    {
        ToolVO vo = MoreUtil.getVoById(go.name);
        ItemDetailUtil.openDetail(PackConfig.cellClickType.GETURL, vo);
    }
    /// <summary>
    /// Expects a msg.GiftPackState; the as-cast in initData yields null for any other type.
    /// </summary>
    protected override void setData(System.Object v)
    {
        this.data = v;
        initData();
    }
    private void initData()
    {
        _GiftPackState = data as msg.GiftPackState;
        toinitshowdata();
    }
    private void toinitshowdata()
    {
        int i = 0;
         for(i=0;i< iconlist.Count;i++)
         {
             iconlist[i].gameObject.SetActive(false);
         }


        // Level and limit are read from config keys built from the pack index, e.g. index 3 reads
        // "Gradereward.3.Level" and "Gradereward.3.limit".
        int levelnum = JsonUtil.getInt(WelfareManager.GetInstance().GetWelfareManagerconfig(), "Gradereward." + _GiftPackState.index + ".Level");
        levelLab.text = levelnum + LanUtil.getValue(310099);
        
        int Limit = JsonUtil.getInt(WelfareManager.GetInstance().GetWelfareManagerconfig(), "Gradereward." + _GiftPackState.index + ".limit");
        // A limit of 0 blanks the count label; any other limit shows the server's remainNum
        // between two localized texts.
        if (Limit == 0)
        {
            numLabel.text = "";
        }
        else
        {
            numLabel.text =LanUtil.getValue(267022)+ _GiftPackState.remainNum +LanUtil.getValue(267023);
        }
        if (JsonUtil.getMiniObject(WelfareManager.GetInstance().GetWelfareManagerconfig(), "Gradereward." + _GiftPackState.index + ".item") as List<object> != null)
         {
             // The item config is a list per career, picked with career - 1, so career 1 reads
             // element 0; each entry is [itemId, count] and entry i fills slot i.
             List<object> list = (JsonUtil.getMiniObject(WelfareManager.GetInstance().GetWelfareManagerconfig(), "Gradereward." + _GiftPackState.index + ".item") as List<object>)[PlayerData.getInstance().data.career -1] as List<object>;
             if (list != null)
             {
                 for (i = 0; i < list.Count; i++)
                 {
                     List<object> info = list[i] as List<object>;
                     iconlist[i].Value = MoreUtil.getVoById(info[0].ToString());
                     iconlist[i].counts = int.Parse(info[1].ToString());
                     iconlist[i].name = info[0].ToString();
                     iconlist[i].gameObject.SetActive(true);
                     iconlist[i].SetHotActive(true, 0.8f, "tab_bq1", "외형", -11, 11, -2, 25);
                     // SetQueue runs as the callback for the slot's effect object.
                     iconlist[i].setHoteffActive(true,SetQueue,1);
                 }
             }
         }

        // State 1 shows the claim button with the board4_2 styling; all other states hide the
        // button and show one status mark.
        if (_GiftPackState.state == 1)
        {
            GetGradereward.gameObject.SetActive(true);
            cuoState.gameObject.SetActive(false);
            yiState.gameObject.SetActive(false);
            weiState.gameObject.SetActive(false);
            boadSprite.spriteName = "board4_2";
            biaoqian.spriteName = "fuli_tittlebg2";
            flower.spriteName = "fuli_tittlewl2";
            numLabel.color = new Color(0.2352941176470588235294117647059f, 0.3921568627450980392156862745098f, 0.4313725490196078431372549019608f);
            levelLab.color = new Color(0.2352941176470588235294117647059f, 0.3921568627450980392156862745098f, 0.4313725490196078431372549019608f);
            biaoqian.color = new Color(0.2352941176470588235294117647059f, 0.3921568627450980392156862745098f, 0.4313725490196078431372549019608f);
        }
        else 
        {
            GetGradereward.gameObject.SetActive(false);
            if (_GiftPackState.state == 0)
            {
             
                cuoState.gameObject.SetActive(false);
                yiState.gameObject.SetActive(false);
                weiState.gameObject.SetActive(true);
                boadSprite.spriteName = "board4_1";
                biaoqian.spriteName = "fuli_tittlebg1";
                flower.spriteName = "fuli_tittlewl1";
                numLabel.color = new Color(0.2352941176470588235294117647059f, 0.3921568627450980392156862745098f, 0.4313725490196078431372549019608f);
                levelLab.color = new Color(0.2352941176470588235294117647059f, 0.3921568627450980392156862745098f, 0.4313725490196078431372549019608f);
                biaoqian.color = new Color(0.2352941176470588235294117647059f, 0.3921568627450980392156862745098f, 0.4313725490196078431372549019608f);
            }
            else if (_GiftPackState.state == 2)
            {
                cuoState.gameObject.SetActive(false);
                yiState.gameObject.SetActive(true);
                weiState.gameObject.SetActive(false);
                boadSprite.spriteName = "board4_3";
                biaoqian.spriteName = "fuli_tittlebg3";
                flower.spriteName = "fuli_tittlewl3";
                numLabel.color = new Color(0.509803921568627450980392156862745f, 0.2745098039215686274509803921569f, 0.03921568627450980392156862745098f);
                levelLab.color = new Color(0.509803921568627450980392156862745f, 0.2745098039215686274509803921569f, 0.03921568627450980392156862745098f);
                biaoqian.color = new Color(0.509803921568627450980392156862745f, 0.2745098039215686274509803921569f, 0.03921568627450980392156862745098f);
                
        }
            else if (_GiftPackState.state == 3)
            {
                cuoState.gameObject.SetActive(true);
                yiState.gameObject.SetActive(false);
                weiState.gameObject.SetActive(false);
                boadSprite.spriteName = "board4_1";
                biaoqian.spriteName = "fuli_tittlebg1";
                flower.spriteName = "fuli_tittlewl1";
                numLabel.color = new Color(0.2352941176470588235294117647059f, 0.3921568627450980392156862745098f, 0.4313725490196078431372549019608f);
                levelLab.color = new Color(0.2352941176470588235294117647059f, 0.3921568627450980392156862745098f, 0.4313725490196078431372549019608f);
                biaoqian.color = new Color(0.2352941176470588235294117647059f, 0.3921568627450980392156862745098f, 0.4313725490196078431372549019608f);
            }else
            {
                cuoState.gameObject.SetActive(false);
                yiState.gameObject.SetActive(true);
                weiState.gameObject.SetActive(false);
        }
        }
         
        
    }
    /// <summary>
    /// Gives the effect object a fixed render queue and clipping through EffectUtil.
    /// </summary>
    private void SetQueue(GameObject go)
    {
        EffectUtil.SetRenderQueue(go.transform, 3450);
        EffectUtil.SetClip(go);
    }
    /// <summary>
    /// Drops the board reference before the base cleanup runs.
    /// </summary>
    public override void clean()
    {
        if (boadSprite != null)
        {
          
            boadSprite = null;
        }
        base.clean();
    }
}
