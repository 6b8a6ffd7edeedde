/*
 * Shows one day's gift pack in the gift-pack drag list. It builds its sprites, labels and buy
 * button once, then fills them from the ActivityKFCBItem that the list hands to setData.
 * Visibility is decided by comparing the item's index with ActivityManager's ActivityKFCB.curDay.
 * The cell for the current day registers itself on the static window instance, scrolls the list to
 * itself and starts a countdown that ticks once a second. A purchase goes through a confirm dialog
 * that sends S_buyKFCBPack, and the window later calls Setstatelabel on the registered cell to
 * refresh the count and price.
 */
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;
using msg;

public class RestrictedgiftCell : AssemblyCSharp.DragListCell
{
	private UILabel nameLabel;
	private UILabel timeLabel;
	private UILabel mstateLabel;
    private UILabel bqLabel;
    private UISprite nameSprite;
	private UISprite boadSprite;
	private List<PackImage> iconlist;
	private object data;
    private msg.ActivityKFCBItem _ActivityKFCBItem;
    private Button GetBuyBtn;
    private MoneyLabel MoneyLabel;
    private long time;
    private UISprite tab_bq;
    private UISprite boadSprite1;
    public UIEffect UIEffect;
    private msg.ActivityKFCBRecord ActivityKFCBRecord;
    private UILabel discountLabel;
    private UISprite discount_bq;
    private int nowgold;
	protected override void createChildren () 
	{
		transform.localScale = Vector3.one;

        // Clicking anywhere on the cell outside the button goes to onAllClick, which opens the
        // item detail or shows how many days remain.
        onClick = onAllClick;
		base.createChildren ();
        // RestrictedgiftWindow.InitUI stores activityAtlas before it creates the drag list, so the
        // atlas is already set when cells are built here.
        boadSprite = UICreate.createUISprite(gameObject, "cbhd_bg2",0, -13, null, RestrictedgiftWindow.activityAtlas);
        boadSprite.SetDimensions(254, 395);
        boadSprite.depth = 1;
        boadSprite1 = UICreate.createUISprite(boadSprite.gameObject, "cblb_bg2", 0, 20, null, RestrictedgiftWindow.activityAtlas);
        boadSprite1.SetDimensions(220, 222);
        // One depth above the outer background, so the inner panel draws on top of it.
        boadSprite1.depth = boadSprite.depth+1;
        nameLabel = UICreate.createLabelType(gameObject, "", 106025, 0, 150, 1, 1);
        nameLabel.depth = 2;
        timeLabel = UICreate.createLabelType(gameObject, "", 124022, 265, -128, 1, 1);
        timeLabel.depth =2;
        mstateLabel = UICreate.createLabelType(gameObject, "", 101022, 104, -88, 1, 1);
        mstateLabel.pivot = UIWidget.Pivot.Right;
        mstateLabel.depth = 3;

        tab_bq = UICreate.createUISprite(gameObject, "tab_bq2", 84, 141, null, null);
        tab_bq.depth = 3;
        tab_bq.SetDimensions(80, 80);
        bqLabel = UICreate.createLabelType(tab_bq.gameObject, "", 101017, 11, 10, 1, 1);
        bqLabel.depth = 4;
        // Turns the tag label -45 degrees around Z so the text slants across the corner tag.
        bqLabel.transform.localEulerAngles = new Vector3(0, 0, -45);

        discount_bq = UICreate.createUISprite(gameObject, "tab_bq2", 84, 141, null, null);
        discount_bq.depth = 3;
        discount_bq.SetDimensions(80, 80);
        UISprite dis_bq = UICreate.createUISprite(gameObject, "tab_bq2", 102, 158, null, RestrictedgiftWindow.activityAtlas);
        dis_bq.depth = 2;
        discountLabel = UICreate.createLabelType(discount_bq.gameObject, "", 101025, 11, 13, 1, 1);
        discountLabel.transform.localRotation = Quaternion.Euler(0, 0,-45);
        discountLabel.effectColor = new Color(1, 0.47058824f, 0);
        discountLabel.effectDistance = new Vector2(0.2f, 0.2f);
        discountLabel.depth = 3;
		
		GetBuyBtn = UICreate.createButton (gameObject, "", 0, -170, 154, 56, 28);
        GetBuyBtn.transform.localPosition = new Vector3(0, -170f, -10);//规定按钮的显示层序
        GetBuyBtn.SetStyleName("ButtonOrange");
        GetBuyBtn.name = "GetBuyBtn";
        GetBuyBtn.setDepth(3);
		GetBuyBtn.onClick = onClickHandler;
        GetBuyBtn.setSize(154, 56);

        MoneyLabel = UICreate.createMoneyLabel(GetBuyBtn.gameObject, 3, -15, -0f, -0.01f);//声明消耗钻石数
        MoneyLabel.setLabelEffct(UILabel.Effect.None);
        MoneyLabel.setLabelColor(new Color(0.7058824f, 0.27450982f, 0.039215688f));
        MoneyLabel.setDepth(4);
	}
    public void onAllClick(GameObject go)
    {
        // Days up to and including the current day open the item detail. A later day shows a
        // message with the days left, for example index 5 with curDay 2 gives 3.
        if (_ActivityKFCBItem.index <= ActivityManager.GetInstance().ActivityKFCB.curDay)
        {
            ItemDetailUtil.openDetail(PackConfig.cellClickType.DEFAULT, MoreUtil.getVoById(_ActivityKFCBItem.itemId.ToString()));
        }
        else
            FloatTextControl.addCenterMulti(string.Format(LanUtil.getValue("266134"), _ActivityKFCBItem.index-ActivityManager.GetInstance().ActivityKFCB.curDay));
    }
	public void onClickHandler(GameObject go)
	{
        // The purchase limit is checked first and the money second; the cell is recorded and the
        // dialog shown only when both checks pass.
        if (ActivityKFCBRecord.count >= _ActivityKFCBItem.personBuyMaxCount)
        {
            FloatTextControl.addCenterMulti(LanUtil.getValue("266136"));
            return;
        }
        // nowgold is set by Setstatelabel, so setData must have run before the button is clicked.
        if (!MoneyConfig.isEnoughMoney(nowgold, 3))
        {
            ChargePromptWindow.getInstance().ShowWindow(nowgold);
            return;
        }

        // Marks this cell as the one the window refreshes when R_buyKFCBPack comes back.
        RestrictedgiftWindow._RestrictedgiftWindow.RestrictedgiftCell = this;

        MyAlert.cancelEnable = true;
        // The buy notification carries the item's day index and is sent only if the player
        // confirms the dialog.
        MyAlert.getInstance().showWindow(string.Format(LanUtil.getValue(100120), nowgold, _ActivityKFCBItem.name), delegate ()
        {
            AppFacade.getInstance().SendNotification("S_buyKFCBPack", _ActivityKFCBItem.index);
        }, "", null, 0, false, 24, 400, 250, 480,true);

		
	}
	protected override void setData (object v)
	{
        // A value that is not an ActivityKFCBItem becomes null here, and initData then throws on
        // its first line.
        _ActivityKFCBItem = v as msg.ActivityKFCBItem;
        initData();
	}
    
    private void initData()
    {
        nameLabel.text = _ActivityKFCBItem.name;
        Setstatelabel();
        // With curDay 3, the index 3 cell shows the timer, button and discount tag, index 1 shows
        // the button and discount without the timer, and index 5 shows only tab_bq.
        timeLabel.gameObject.SetActive(ActivityManager.GetInstance().ActivityKFCB.curDay == _ActivityKFCBItem.index);
        GetBuyBtn.gameObject.SetActive(ActivityManager.GetInstance().ActivityKFCB.curDay >= _ActivityKFCBItem.index);
        tab_bq.gameObject.SetActive(ActivityManager.GetInstance().ActivityKFCB.curDay < _ActivityKFCBItem.index);
        discount_bq.gameObject.SetActive(ActivityManager.GetInstance().ActivityKFCB.curDay >=_ActivityKFCBItem.index);
        // tab_bq is visible only when curDay is below the index, so on screen the first string
        // appears only while curDay is 0.
        bqLabel.text = (ActivityManager.GetInstance().ActivityKFCB.curDay==0||ActivityManager.GetInstance().ActivityKFCB.curDay > _ActivityKFCBItem.index) ? LanUtil.getValue("266138") : LanUtil.getValue("266137");

        if (ActivityManager.GetInstance().ActivityKFCB.curDay == _ActivityKFCBItem.index)
        {
            
            RestrictedgiftWindow._RestrictedgiftWindow.RestrictedgiftCell = this;
            RestrictedgiftWindow._RestrictedgiftWindow.Setdragposbyggo(gameObject);

            // Cancelling first keeps a reused cell from running two countdowns at once.
            CancelInvoke("Gettime");
            // The current tick is divided by 1000 before it is subtracted from endTm. For example,
            // endTm 1000 and a tick of 940000 leave 60 seconds.
            time = (long)_ActivityKFCBItem.endTm - TimeUtil.getNowTick() / 1000;
            // Zero delay makes the first Gettime call, and its decrement, happen right away.
            InvokeRepeating("Gettime", 0, 1);
        }
        // The model effect is created on the first fill only; later fills keep it and just call
        // LoadFinish.
        if (UIEffect == null)
        {
            // Reads the activity config under this item id. Modelid gives the two parts of the
            // model path, and ModelR gives three Euler angles parsed as integers.
            List<object> idlist = JsonUtil.getMiniObject(ConfigManager.getInstance().getMiniJson("activity"), "100000012.Modellist." + _ActivityKFCBItem.itemId + ".Modelid") as List<object>;
            List<object> Rolist = JsonUtil.getMiniObject(ConfigManager.getInstance().getMiniJson("activity"), "100000012.Modellist." + _ActivityKFCBItem.itemId + ".ModelR") as List<object>;
            if (idlist != null)
            {
                // One listed model id gets its own offset and a 1.3 scale; every other model uses
                // 2.5.
                if ("600050010111" == idlist[0].ToString())
                {
                    UIEffect = UICreate.createEffect(this.gameObject,
                       UrlManager.ModelPath(idlist[0].ToString(), idlist[1].ToString()),
                       -35,-77,-100, LoadFinish, true);
                    UIEffect.transform.localEulerAngles = new UnityEngine.Vector3(int.Parse(Rolist[0].ToString()), int.Parse(Rolist[1].ToString()), int.Parse(Rolist[2].ToString()));
                    UIEffect.transform.localScale = new Vector3(1.3f, 1.3f, 1.3f);
                }
                else
                {
                    UIEffect = UICreate.createEffect(this.gameObject,
                       UrlManager.ModelPath(idlist[0].ToString(), idlist[1].ToString()),
                       0, -70, -100, LoadFinish, true);
                    UIEffect.transform.localEulerAngles = new UnityEngine.Vector3(int.Parse(Rolist[0].ToString()), int.Parse(Rolist[1].ToString()), int.Parse(Rolist[2].ToString()));
                    UIEffect.transform.localScale = new Vector3(2.5f, 2.5f, 2.5f);
                }
            }
        }
        else
        {
            LoadFinish(UIEffect.gameObject);
        }
         // The index 7 cell turns on the window's per-frame hiding of off-screen effects.
         // Window.initdata clears the flag just before it fills the list, so this line sets it
         // again.
         if (_ActivityKFCBItem.index == 7)
         {
             RestrictedgiftWindow._RestrictedgiftWindow.ischeckeffect = true;
         }
    }
    public void setoverdue()
    {
    }
    public void Setstatelabel()
    {
        // The record is fetched by day index. It supplies the bought count shown as "count/max",
        // the discount, and the price, which is kept in nowgold for onClickHandler.
        ActivityKFCBRecord = ActivityManager.GetInstance().GeActivityKFCBRecordtbydat(_ActivityKFCBItem.index);
        mstateLabel.text = ActivityKFCBRecord.count + "/" + _ActivityKFCBItem.personBuyMaxCount;
        // Key 310164 resolves to another key, and that second lookup gives the format string that
        // takes the discount.
        discountLabel.text = string.Format(LanUtil.getValue(LanUtil.getValue(310164)), ActivityKFCBRecord.discount);
        nowgold = ActivityKFCBRecord.price;
        MoneyLabel.setText(ActivityKFCBRecord.price.ToString());
    }

    private void LoadFinish(GameObject go)
    {
    }

    private void Seteffe()
    {
        
    }
	public void Gettime()
	{
       
        // The counter is decremented before it is shown. Once it reaches 0 the repeat stops and
        // the label keeps its last text.
        time--;
        if (time <= 0)
        {
            CancelInvoke("Gettime");
        }
		else
		{
            // Indexes below 7 and index 7 or higher use different prefix texts before the
            // formatted seconds.
            if (_ActivityKFCBItem.index < 7)
            {
                timeLabel.text = LanUtil.getValue(310166) + TimeTransform.getInstance().transSeconds1((int)time, true);
            }
            else
            {
                timeLabel.text = LanUtil.getValue(310165) + TimeTransform.getInstance().transSeconds1((int)time, true);
            }
            
		}
	
	}
    public void SetColor()
    {
        // Sprites other than the two tag sprites get a new color made from their current channels
        // with red set to 0, and every label turns white.
        UISprite[] s = gameObject.GetComponentsInChildren<UISprite>();

        for (int i = 0; i < s.Length; i++)
        {
            if (s[i].name != "tab_bq1" && s[i].name != "tab_bq2")
            {
                s[i].color = new Color(0, s[i].color.b, s[i].color.g);
            }
        }

        UILabel[] b = gameObject.GetComponentsInChildren<UILabel>();

        for (int i = 0; i < b.Length; i++)
        {
            b[i].color = new Color(1, 1, 1);
        }
    }
	public override void clean ()
	{
        // Only the background reference is dropped here; the base class does the rest of the
        // cleanup.
        if (boadSprite != null)
        {
            boadSprite = null;
        }
		base.clean ();
	}
}
