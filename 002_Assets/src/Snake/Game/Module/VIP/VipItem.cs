/*
 * A drag-list cell for one VIP tier. It draws a selection highlight, a background, a VIP icon, one
 * or two digit sprites for the level and an activate button. createChildren builds the widgets
 * once, setData or initData supplies the tier and id, and SetBtnEnable shows the button when the
 * tier appears in a fashion list. Clicking the cell announces the tier through changeVipType.
 * Clicking the button announces it through sUseFashion and stores it, with its matching fashion
 * pairs, in VipDataCenter.
 */
using AssemblyCSharp;
using Proto;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class VipItem : DragListCell
{
    private bool isCreated = false;
    public AtlasButton activateBtn;
    public UIAtlasSimpleBg itemSprite;
    private UIAtlasSimpleBg itembg;
    private Dictionary<string, object> vipData;
    public int vipId;
    private UIAtlasSimpleBg vipicon;
    private UISprite viplvl;
    private UISprite viplvl2;
    public int thisVipType = 0;
    public List<ProtoPairObj> vipFashionList = new List<ProtoPairObj>();

    /// <summary>
    /// Guarded by isCreated so the widgets are built only once. The button name and digit sprite
    /// use whatever thisVipType holds at that moment, and initData rewrites them later.
    /// </summary>
    private void InitUI()
    {
        if (this.isCreated)
            return;
        this.itemSprite = UICreate.createUIAtlasSimpleBg(base.gameObject, UrlManager.ModuleAtlasPath("vip", "choose"), 0, 0, 140, 0x48, 0f);
        this.itemSprite.depth = NGUITools.CalculateNextDepth(base.gameObject);
        this.itemSprite.gameObject.SetActive(false);
        this.itembg = UICreate.createUIAtlasSimpleBg(base.gameObject, UrlManager.ModuleAtlasPath("vip", "button_bg"), 0, 0, 0x84, 60, 0f);
        this.itembg.depth = NGUITools.CalculateNextDepth(base.gameObject);
        this.activateBtn = UICreate.createAtlasBtn(base.gameObject, UrlManager.ModuleAtlasPath("vip", "normalBtn"), LanUtil.getValue(107597), 0f, 0f, 0x9a, 0x38);
        // The tier is stored in the button name as UseFashion_ followed by the type, and
        // OnActivateClick reads it back from there.
        this.activateBtn.name = "UseFashion_" + this.thisVipType;
        this.activateBtn.SelectedUrl = UrlManager.ModuleAtlasPath("vip", "selectBtn");
        this.activateBtn.SetDepth(8);
        this.activateBtn.onClick = new UIEventListener.VoidDelegate(this.OnActivateClick);
        this.activateBtn.gameObject.SetActive(false);
        this.activateBtn.gameObject.transform.localPosition = new Vector3(93f, -93f, -10f);
        base.onClick = new UIEventListener.VoidDelegate(this.onAllClick);
        this.vipicon = UICreate.createUIAtlasSimpleBg(base.gameObject, UrlManager.ModuleAtlasPath("vip", "vipicon2"), -10, 0, 0x22, 0x12, 0f);
        // The digit sprite name is z0 for type 0, and otherwise z plus (type mod 100) plus 1. For
        // example, type 103 gives 3 + 1 = 4, so z4.
        this.viplvl = UICreate.createUISprite(base.gameObject, "z" + ((this.thisVipType == 0) ? 0 : ((this.thisVipType % 100) + 1)), 15f, 0f, null, MyUISettings.number);
        this.viplvl2 = UICreate.createUISprite(base.gameObject, "z" + ((this.thisVipType == 0) ? 0 : ((this.thisVipType % 100) + 1)), 25f, 0f, null, MyUISettings.number);
        this.vipicon.setDepth(7);
        this.viplvl.SetDimensions(0x10, 20);
        this.viplvl2.SetDimensions(0x10, 20);
        this.viplvl.depth = 7;
        this.viplvl2.depth = 7;
        this.viplvl2.gameObject.SetActive(false);
        this.isCreated = true;
    }

    protected override void createChildren()
    {
        this.InitUI();
        base.createChildren();
    }

    private void OnActivateClick(GameObject go)
    {
        // Takes the part after the first underscore: UseFashion_105 gives 105. A name without an
        // underscore followed by a number throws.
        int fashionType = Convert.ToInt32(go.name.Split(new char[] { '_' })[1]);
        AppFacade.getInstance().SendNotification("sUseFashion", fashionType);
        VipDataCenter.useFashionType = fashionType;
        // Matching pairs are copied into new ProtoPairObj instances, so the stored list shares no
        // objects with vipFashionList.
        VipDataCenter.useFashionList = new List<ProtoPairObj>();
        int count = this.vipFashionList.Count;
        for (int i = 0; i < count; i++)
        {
            ProtoPairObj item = this.vipFashionList[i];
            if (item.obj_value == fashionType)
            {
                ProtoPairObj fashionPair = new ProtoPairObj();
                fashionPair.obj_id = item.obj_id;
                fashionPair.obj_value = item.obj_value;
                VipDataCenter.useFashionList.Add(fashionPair);
            }
        }
    }

    private void onAllClick(GameObject go)
    {
        AudioUtil.playClickBtnSound();
        AppFacade.getInstance().SendNotification("changeVipType", this.thisVipType);
    }

    /// <summary>
    /// Expects a Hashtable with int values under vipType and id. A missing key or a value of
    /// another type makes the unboxing cast throw.
    /// </summary>
    protected override void setData(object data)
    {
        Hashtable hashtable = data as Hashtable;
        int vipType = (int)hashtable["vipType"];
        this.initData(vipType, (int)hashtable["id"]);
        base.setData(data);
    }

    public override void clean()
    {
        if (this.itemSprite != null)
        {
            this.itemSprite.Clean();
            this.itemSprite = null;
        }
        if (this.itembg != null)
        {
            this.itembg.Clean();
            this.itembg = null;
        }
        if (this.vipicon != null)
        {
            this.vipicon.Clean();
            this.vipicon = null;
        }
        if (this.viplvl != null)
        {
            this.viplvl = null;
        }
        if (this.viplvl2 != null)
        {
            this.viplvl2 = null;
        }
        if (this.activateBtn != null)
        {
            this.activateBtn.Clean();
            this.activateBtn = null;
        }
        base.clean();
    }

    /// <summary>
    /// The widgets are updated only after InitUI has run. Type 109 would map to 109 mod 100 + 1 =
    /// 10, which one sprite cannot show, so it is drawn as z1 followed by z0 with the second sprite
    /// enabled.
    /// </summary>
    public void initData(int vipType, int id)
    {
        this.thisVipType = vipType;
        this.vipId = id;
        if (this.isCreated)
        {
            this.activateBtn.name = "UseFashion_" + this.thisVipType;
            if (this.thisVipType == 0x6d)
            {
                this.viplvl.spriteName = "z1";
                this.viplvl2.spriteName = "z0";
                this.viplvl2.gameObject.SetActive(true);
            }
            else
            {
                this.viplvl.spriteName = "z" + ((this.thisVipType == 0) ? 0 : ((this.thisVipType % 100) + 1));
                this.viplvl2.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Hides the button, then shows it if any pair's obj_value equals this tier; the list is kept
    /// for OnActivateClick. activateBtn must already exist, which means InitUI has run.
    /// </summary>
    public void SetBtnEnable(List<ProtoPairObj> data)
    {
        this.vipFashionList = data;
        this.activateBtn.gameObject.SetActive(false);
        int count = this.vipFashionList.Count;
        for (int i = 0; i < count; i++)
        {
            ProtoPairObj fashionPair = this.vipFashionList[i];
            if (fashionPair.obj_value == this.thisVipType)
            {
                this.activateBtn.gameObject.SetActive(true);
            }
        }
    }
}
