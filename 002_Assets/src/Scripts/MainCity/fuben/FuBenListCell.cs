/*
 * One row of the dungeon list, built asynchronously. createChildren requests the fuben atlas, and
 * initUI creates the widgets once it has loaded. setData then fills the header image, power,
 * remaining and buyable counts, the award list and the plus button from a dictionary row. The plus
 * button leads through onAdd to the buy window, and addTimes afterwards applies
 * FubenBuyWindow.BuyNum to the row. The row dictionary my_data is changed in place and is also
 * handed to FuBenListWindow.addSelectData, so the list window and this cell share one object.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using msg;
using AssemblyCSharp;

public class FuBenListCell : DragListCell

{
    private UISprite selectbg;
    private UIAtlasSimpleBg stone;
	private SimpleBg head;
	private UILabel lblTip;

	private UILabel lblName;//长名字
	private UILabel lblLeft;//剩余次数
	private UnityEngine.GameObject effect;
	private UIAtlasSimpleBg pic;
    private UILabel award;
    private UISprite tipsSprite;

    public Dictionary<string, object> my_data;

	private UISprite bgAdd;

    private UILabel lblLeftBuy;

    private DragList awardList;
    private UILabel lblpower;

    public string id;

    private UnityEngine.GameObject currentItemEffect;

    public static string selectgame;

	bool s = false;

	int leftNum=0;

    protected override void createChildren()
    {
        LoadManager.getInstance().LoadModuleResource(UrlManager.ModuleAtlasPath("fubenAtlas", "").Replace("?", ""), initUI);
		
        base.createChildren();
    }
	private void initUI(LoadParam param)
    {
		// Clicking anywhere on the cell goes to onAllClick.
		onClick=onAllClick;
        UIAtlas atlas = param.uiatlas;
		
		head = UICreate.createSimpleBg(gameObject, "", 0, 0, 923, 146, 0);
		head.setLocation(0, 0, 0);
		head.depth = 2;

        selectbg = UICreate.createUISprite(gameObject, "frame_xuanzhong", 0, 0, null, null);
        selectbg.gameObject.SetActive(false);
        selectbg.SetDimensions(923, 146);
        selectbg.depth = 3;
        selectbg.type = UISprite.Type.Sliced;


        lblpower = UICreate.createLabel(gameObject, "", 148, 54, 100, 30);
        lblpower.depth = 3;
		lblpower.effectStyle = UILabel.Effect.None;

        lblLeft = UICreate.createLabel(gameObject, "", 148, 28, 100, 30);
        lblLeft.depth = 3;
		lblLeft.effectStyle = UILabel.Effect.None;

        lblLeftBuy = UICreate.createLabel(gameObject, "", 259, 28, 100, 30);
        lblLeftBuy.depth = 3;
		lblLeftBuy.effectStyle = UILabel.Effect.None;

        award = UICreate.createLabel(gameObject, "", 148, 1, 100, 30);
        award.depth = 3;
		award.effectStyle = UILabel.Effect.None;

        award.text = LanUtil.getValue("110533");

        #region 背景按钮  add 230/237
        bgAdd = UICreate.createUISprite(gameObject, "plus", 237, 30, onAdd, null);
        bgAdd.depth = 3;
        #endregion

        #region  awardList
        awardList = new DragList(gameObject, new Vector4(83, -2, 256, 86), DragList.Vertical, "dragList");
        awardList.setCell<FuBenAwardCell>(70, 85, 1, 1,63, 0);
        awardList.setLocation(242, -26,-1);
        awardList.setBarVisible(false);
        awardList.depth = FuBenListWindow.depth + 1;
        #endregion

        tipsSprite = UICreate.createUISprite(gameObject, "tipsIcon", 447, 56);
        tipsSprite.name = "tipsSprite";
        tipsSprite.depth = 4;
        tipsSprite.SetDimensions(15, 15);
        tipsSprite.gameObject.SetActive(false);

		// If s is already true when the atlas finishes loading, the selection is applied now that
		// the widgets exist.
		if (s) {
			selected(true);
		}
    }
	public override void showEffect(bool show)
	{
		base.showEffect(show);
		if(currentItemEffect == null )return;
		// The visible band is 450 units tall and starts at the panel's y offset. For example,
		// contentY 100 gives the band 100 to 550. An item at y 300 shows its effect, while one at
		// exactly 100 or 550 hides it, because both comparisons are strict.
		int contentY  = (int)dragPanelCon.draggablePanel.gameObject.transform.localPosition.y;
		
		int viewAreaMinY = contentY;
		int viewAreaMaxY = viewAreaMinY + 450;

		int itemY = (int)(bgAdd.transform.localPosition.y + Math.Abs(bgAdd.transform.parent.transform.localPosition.y));

		if( viewAreaMinY < itemY && itemY < viewAreaMaxY )
		{
			currentItemEffect.SetActive( true );
		}
		else
		{
			currentItemEffect.SetActive( false );
		}
	}
    protected override void setData(object cellData)
    {

        Dictionary<string, object> mydata = cellData as Dictionary<string, object>;

        my_data = mydata;

        id = mydata["id"].ToString();

        // Difficulty 0 ("award.0", "power.0") is shown by default; Select switches to other
        // levels.
        awardList.setListData(JsonUtil.getMiniObject(my_data, "award.0") as List<object>);

        lblpower.text = string.Format(LanUtil.getValue("110534"), JsonUtil.getMiniObject(my_data, "power.0"));


        // A missing "left" key means the entry has no play limit, so the count label is cleared
        // and the plus button is hidden.
        if (mydata.ContainsKey("left")) // 剩余次数
        {
			lblLeft.text = LanUtil.getValue("102312")+ mydata["left"];
			bgAdd.gameObject.SetActive (true);
        }
        else
        {
            lblLeft.text = "";
            bgAdd.gameObject.SetActive (false);
        }
		bgAdd.gameObject.SetActive (mydata.ContainsKey("left"));

        // Entry 20001 never shows the plus button, whatever the row says.
        if (mydata["id"].ToString() == "20001")
            bgAdd.gameObject.SetActive(false);
        // The button glow is loaded only when purchases remain but no plays are left. Otherwise
        // CancelInvoke stops any scheduled calls on this component, and the sprite goes back to
        // opaque white.
        if (JsonUtil.getInt(mydata, "left_buy_times") > 0 && JsonUtil.getInt(mydata, "left") == 0)
        {
            LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath("GUI_addButton", "effects"), loadEffectsCompleted);
        }
        else
        {
            CancelInvoke();
            bgAdd.color = Color.white;
        }
        // Cached so that addTimes can subtract purchased plays without re-reading the row.
        leftNum =JsonUtil.getInt(mydata, "left_buy_times");
        //剧情战斗特殊性
        if (mydata["type"].Equals(LanUtil.getValue("110535")))
        {
            // Disabling the sprite hides it but leaves its GameObject active. getLeft checks
            // activeSelf, so it still reads the real count.
            bgAdd.enabled = false;
            lblLeftBuy.text = "";
        }
        else
        {
            bgAdd.enabled = true;
            lblLeftBuy.text = string.Format(LanUtil.getValue("110536"), JsonUtil.getInt(mydata, "left_buy_times"));
        }

        if (mydata["id"].ToString() == "1")
		{
			bgAdd.enabled = false;
		}



        selectbg.gameObject.SetActive(false);
		// Entry 20800 reuses the header image of 20700.
		if (mydata["id"].ToString() == "20800") {
			//氏族副本
			head.Url = UrlManager.GetImagesPath (string.Format ("fubenList/{0}.jpg","20700"));
		} else 
			head.Url =UrlManager.GetImagesPath(string.Format("fubenList/{0}.jpg", mydata["id"].ToString()));
    }
    public void showTip(bool b)
    {
        tipsSprite.gameObject.SetActive(b);
    }
	//光效
	void loadEffectsCompleted(LoadParam param)
	{
		// The effect is created only once per cell. It is parented to bgAdd so that it follows the
		// button, and the loaded resource is released right after it is instantiated.
		if (currentItemEffect == null)
		{
			currentItemEffect = GameObject.Instantiate(param.assetbundle.Load("GUI_addButton"))as GameObject;
			currentItemEffect.transform.parent =bgAdd.transform;
			currentItemEffect.transform.localScale = Vector3.one;
			currentItemEffect.transform.localPosition = Vector3.zero;
			currentItemEffect.name = "currentItemEffect";


			LoadManager.getInstance().removeResource(param.url);
			EffectUtil.resetShader(currentItemEffect.transform, false, true);

		}
	}
	

    //闪光

    private float alpha = 1f;

    private float flag = 1f;

    private void flash()
    {
        // Alpha steps by 0.05 per call. It falls from 1 until it reaches about 0.1, then rises
        // back to 1, so repeated calls make the button pulse.
        alpha -= 0.05f * flag;
        if (alpha <= 0.1) flag = -1f;
        if (alpha >= 1f) flag = 1f;
        bgAdd.color = new Color(1f, 1f, 1f, alpha);
    }

	

    public void loadBodyComplete(LoadParam param)
    {
        effect = GameObject.Instantiate(param.assetbundle.Load("GUI_FB_gouMai", typeof(GameObject))) as GameObject;

        effect.transform.parent = transform;

        effect.transform.localScale = Vector3.one;


        effect.transform.localPosition = new Vector3(138, -128, 0.0f);

    }
    public int getLeft()
    {
        // Entries without a plus button report 1, so callers treat them as playable. Otherwise the
        // count is read from the base class's data, not from my_data.
        if (!bgAdd.gameObject.activeSelf) return 1;
        return JsonUtil.getInt(data, "left");
    }
    public void setLeft(int left)
    {
        lblLeft.text = LanUtil.getValue("102312") + left;
    }

    int leftTime =0;

    /// <summary>
    /// Example: left 0, left_buy_times 3 and BuyNum 2 give left 2 and left_buy_times 1. Both values
    /// are written back into my_data and the labels. "left" must exist in the row, or int.Parse
    /// fails.
    /// </summary>
    public void addTimes()
    {

        if (currentItemEffect != null)
            Destroy(currentItemEffect);

        Dictionary<string, object> my_data = this.my_data;
        leftTime = int.Parse(my_data["left"].ToString());
        leftTime += FubenBuyWindow.BuyNum;

        my_data["left"] = leftTime;
		lblLeft.text = LanUtil.getValue("102312")+leftTime;

        leftNum -= FubenBuyWindow.BuyNum;

        lblLeftBuy.text =string.Format(LanUtil.getValue("110536"), leftNum);

        my_data["left_buy_times"] = leftNum;

        FuBenListWindow.addSelectData = my_data;

    }

    //添加按钮
	void onAdd(GameObject g)
    {
        // The (int) casts unbox the value, so left_buy_times must be stored as a boxed int. With
        // no purchases left, VIP levels below 109 get one message and level 109 gets another.
        if (((int)my_data["left_buy_times"] == 0) && VipInfoVO.getInstance().vipLevel < 109)
        {
            OperateAlert.getInstance().show(LanUtil.getValue(310382));
        }
        else if ((int)my_data["left_buy_times"] == 0 && VipInfoVO.getInstance().vipLevel == 109)
        {
            OperateAlert.getInstance().show(LanUtil.getValue("110537"));
        }
        else
        {
            FuBenListWindow.addSelectData = my_data;

            // OnClick is sent to the grandparent so that the list registers this cell as clicked
            // before the buy window opens.
            transform.parent.parent.gameObject.SendMessage("OnClick", this.gameObject, SendMessageOptions.DontRequireReceiver);

            //购买界面
            Dictionary<string, object> data = this.data as Dictionary<string, object>;
            // fuBenId is reset to 0 before the buy window is opened.
            FuBenUtil.fuBenId = 0;

            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("fubenBuyWindow"));

        }
    }

    public void onAllClick(GameObject b)
    {
        // selectgame is static, so it holds the name of the last clicked object across all cells.
        if (b != null)
            selectgame = b.name;
		AppFacade.getInstance().SendNotification("sClickFuben", my_data);

    }

    //选择地图时 选择相应的难度
    public void Select(bool b,int lvl)
    {
        // When selected, power and awards switch to difficulty lvl. If that level has no award
        // entry, the method returns before changing the list.
        selectbg.gameObject.SetActive(b);
        if (b)
        {
			lblpower.text = string.Format(LanUtil.getValue("110538"), 
				JsonUtil.getMiniObject(my_data, "power." + lvl.ToString()));
			if(JsonUtil.getMiniObject(my_data, "award." + lvl.ToString())==null){
				return;
			}
            awardList.setListData(JsonUtil.getMiniObject(my_data, "award." + lvl.ToString()) as List<object>);
        }
		// Whenever lvl is 0, the level-0 power and awards are applied even if b is false, which
		// puts deselected cells back to the default display.
		if (lvl == 0)
		{
			lblpower.text = string.Format(LanUtil.getValue("110538"), 
			    JsonUtil.getMiniObject(my_data, "power." + lvl.ToString()));
			if(JsonUtil.getMiniObject(my_data, "award." + lvl.ToString())==null){
				return;
			}
			awardList.setListData(JsonUtil.getMiniObject(my_data, "award." + lvl.ToString()) as List<object>);
		}

    }

	public void CleanItemEffect(){
		
		if (currentItemEffect != null)
			GameObject.Destroy(currentItemEffect);
	}
    public override void clean()
    {
		base.clean();

        // Both image holders are cleaned and nulled so that a reused cell does not keep old
        // images.
        if (pic != null)
        {
            pic.Clean();
			pic = null;
        }
        if (stone != null)
        {
            stone.Clean();

            stone = null;
        }
    }

}
