/*
 * Tooltip window for one star of the change-occupation config, found under the path "4.<starid>".
 * getInstance stores the star id in a static field and builds the window object once. OnLaterStart
 * adds a full-screen close collider, sets depths and calls InitUI, which reads the star's cost and
 * attributes into labels. If the player lacks the required item, pressing the button slides the
 * main panel left, fades in a side panel with the item and a mall link, and turns the button into
 * an experience-payment button. destroy restores the shared backdrop and clears the instance, so
 * the next call builds a fresh window.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using AssemblyCSharp;

public class StarTipWindow : BlankWindow
{
    /// <summary>
    /// Holds the single live window; destroy resets it to null.
    /// </summary>
    private static StarTipWindow instance;

    static UIPanel panel;
    public static GameObject parent;
    private UIEventListener listener;

    private int blackBgDepth;
    private Vector3 blackBgp;
    Transform tipsBG;
    /// <summary>
    /// Static, so getInstance can set it before the component exists; InitUI and the click handler
    /// both read it.
    /// </summary>
    public static int starid;
    /// <summary>
    /// The three attribute labels, used in the order attack, defense, HP.
    /// </summary>
    string[] arrtname = new[] { LanUtil.getValue(261025), LanUtil.getValue(261026), LanUtil.getValue(261027) };
    Button LightBtn;
    UISprite Getbg;
    CanvasGroup canvasGroup;
    ToolVO icondata;
    int needcount;
    float needexp;
    public static StarTipWindow getInstance(int sid)
    {
        starid = sid;
        if (instance == null)
        {
            // The window is placed under the UI root's window anchor and gets its own UIPanel,
            // which updateReaderQ and SetDepth later adjust.
            GameObject go = UICreate.createGameObject(GameObject.Find("UI Root (2D)/Camera/Anchor/window"), 0, 0, 0);
            instance = go.AddComponent<StarTipWindow>();
            panel = go.AddComponent<UIPanel>();
            go.name = "ItemDetail";

        }
        return instance;
    }

    protected override void OnLaterStart()
    {
        base.OnLaterStart();

        //作用为关闭窗口
        GameObject go = new GameObject();
        go.transform.parent = transform;
        go.name = "CloseCollider";
        // A 5000×5000 collider behind the content catches clicks outside the window's own widgets
        // and closes the window.
        go.AddComponent<BoxCollider>().size = new Vector2(5000, 5000);
        go.AddComponent<UIWidget>();
        go.transform.localPosition = Vector3.zero;
        go.transform.localScale = Vector3.one;
        listener = UIEventListener.Get(go);
        listener.onClick = onClick;

        SetBGSize(296, 368);
        // SetDepth derives the backdrop, panel and background depths from this value, and InitUI
        // adds 3 or 4 to it for its widgets.
        SetDepth(PopupUtil.getNewDepth() + 10);
        InitUI();
    }

    void onClick(GameObject go)
    {
        // Clearing the handler first keeps a second click from calling destroy again.
        listener.onClick = null;
        destroy();
    }


    public override void destroy()
    {
        base.destroy();
        // Puts the shared "transparentBg" back to the depth and position saved in SetDepth.
        if (tipsBG != null)
        {
            tipsBG.GetComponent<UIPanel>().depth = blackBgDepth;
            tipsBG.transform.localPosition = blackBgp;
        }
        instance = null;
        Destroy(gameObject);
    }


    void InitUI()
    {
        updateReaderQ(3500);
        bg.pivot = UIWidget.Pivot.Top;
        // The side panel sits to the right of the main background and stays fully transparent
        // until CreateNewBg fades it in.
        Getbg = UICreate.createUISprite(bg.parent.gameObject, "tips", 148, 0);
        Getbg.depth = depth + 3;
        Getbg.SetDimensions(296, 368);
        Getbg.color = new Color(1, 1, 1, 0);

        ToolImage image = UICreate.createGameObject(Getbg.gameObject, -90, 128).AddComponent<ToolImage>();
        image.setPackImageDepth(depth + 3);
        image.cellType = PackConfig.cellClickType.GETURL;
        image.showItemCount = false;
        needexp = JsonUtil.getFloat(ChangeoccManager.GetInstance().GetChangeoccconfig(), "4." + starid + ".needexp");
        // needitem is a two-item list: the item id at index 0 and the required count at index 1.
        List<object> listTemp = JsonUtil.getMiniObject(ChangeoccManager.GetInstance().GetChangeoccconfig(), "4." + starid + ".needitem") as List<object>;
        // The item is looked up in the bag, so icondata.counts is the amount the player holds.
        icondata = PackListUtil.getInstance().getVoInBag(listTemp[0].ToString(), false);
        needcount = Int32.Parse(listTemp[1].ToString());
        image.Value = icondata;

        UILabel label = UICreate.createLabelType(Getbg.gameObject, icondata.name, 107022, 20, 131, 1, 1, 20); ;
        label.depth = depth + 4;

        UISprite name = UICreate.createUISprite(Getbg.gameObject, "tipsj", 0, 70);
        name.depth = depth + 4;
        name.SetDimensions(288, 34);


        UILabel content = UICreate.createLabelType(Getbg.gameObject, "", 101020, 22, -280, 265, 100, 20);
        content.pivot = UIWidget.Pivot.TopLeft;
        content.overflowMethod = UILabel.Overflow.ResizeHeight;
        content.spacingY = 10;
        content.depth = depth + 4;
        content.transform.localPosition = new Vector3(-131, 39);
        content.text = string.Format(LanUtil.getValue(261105), icondata.name);

        name = UICreate.createUISprite(Getbg.gameObject, "tipsj", 0, -45);
        name.depth = depth + 4;
        name.SetDimensions(288, 34);

        UISprite Get = UICreate.createUISprite(Getbg.gameObject, JsonUtil.getString(ItemGainWayConfig.getConfig(), "3.open_icon"), 0, -110, onClickHandler);
        Get.name = "GetSprite";
        UILabel Getlabel = UICreate.createLabelType(Get.gameObject, JsonUtil.getString(ItemGainWayConfig.getConfig(), "3" + ".Mes"), 101016, 0, -45);
        Getlabel.depth = depth + 4;
        Get.depth = depth + 4;

        label = UICreate.createLabelType(bg.gameObject, JsonUtil.getString(ChangeoccManager.GetInstance().GetChangeoccconfig(), "4." + starid + ".name"), 102022, 0, -30);
        name = UICreate.createUISprite(bg.gameObject, "tipsj", 0, -45);
        name.depth = depth + 4;
        name.SetDimensions(288, 34);

        content = UICreate.createLabelType(bg.gameObject, "", 101020, -128, -82);
        content.pivot = UIWidget.Pivot.TopLeft;
        content.depth = depth + 4;
        content.spacingY = 10;
        content.effectStyle = UILabel.Effect.Outline;

        // Entry i of baseAttr is labeled with arrtname[i], so the list can hold at most three
        // values.
        List<object> Propertylist = JsonUtil.getMiniObject(ChangeoccManager.GetInstance().GetChangeoccconfig(), "4." + starid + ".baseAttr") as List<object>;
        if (Propertylist != null)
        {
            string getstr = LanUtil.getValue(261106);
            for (int i = 0; i < Propertylist.Count; i++)
            {
                getstr += arrtname[i] + "[41ff00][b]    +" + Propertylist[i] + "[-][/b]\n";
            }
            content.text = getstr;
        }

        UILabel content2 = UICreate.createLabelType(bg.gameObject, "", 101020, -128, -216);
        content2.pivot = UIWidget.Pivot.TopLeft;
        content2.depth = depth + 4;
        content2.spacingY = 6;
        content2.effectStyle = UILabel.Effect.Outline;
        // A star counts as done when its id is at or below schedule, or when num has reached 4. In
        // that case the total bonuses are shown instead of the cost.
        if (starid <= ChangeoccManager.GetInstance().ChangeOccInfo.schedule || ChangeoccManager.GetInstance().ChangeOccInfo.num >= 4)
        {
            // Progress is shown out of 12: num ≥ 4 shows 12/12, and otherwise schedule is shown,
            // for example 5/12.
            string SetValue = string.Format(LanUtil.getValue(261107), ChangeoccManager.GetInstance().ChangeOccInfo.num >= 4 ? 12 : ChangeoccManager.GetInstance().ChangeOccInfo.schedule, 12);
            SetValue += arrtname[0] + "[41ff00][b]    +" + ChangeoccManager.GetInstance().totalattack + "[-][/b]\n";
            SetValue += arrtname[1] + "[41ff00][b]    +" + ChangeoccManager.GetInstance().totaldef + "[-][/b]\n";
            SetValue += arrtname[2] + "[41ff00][b]    +" + ChangeoccManager.GetInstance().totalhp + "[-][/b]\n";
            content2.text = SetValue;
        }
        else
        {
            string CostNum2 = LanUtil.getValue(261108);
            // Each cost line is colored green when the requirement is met and red when it is
            // short.
            CostNum2 += string.Format(LanUtil.getValue(261110), icondata.counts >= needcount ? "[41ff00]" : "[ff1400]", icondata.name, icondata.counts, needcount);
            CostNum2 += LanUtil.getValue(261109);
            // Both experience figures are divided by 100000000 before formatting, so a needexp of
            // 300000000 shows as 3.
            CostNum2 += string.Format(LanUtil.getValue(261111), PlayerData.getInstance().data.exp >= needexp ? "[41ff00]" : "[ff1400]", PlayerData.getInstance().data.exp / 100000000, needexp / 100000000);
            content2.text = CostNum2;
            // Any star other than the next one gets a tip naming the star before it (starid − 1).
            if (starid != ChangeoccManager.GetInstance().ChangeOccInfo.schedule + 1)
            {
                UILabel tip = UICreate.createLabelType(bg.gameObject, "", 105020, -128, -335, 1, 1, 20);
                tip.pivot = UIWidget.Pivot.Left;
                tip.depth = depth + 4;
                tip.text = LanUtil.getValue(261112) + JsonUtil.getString(ChangeoccManager.GetInstance().GetChangeoccconfig(), "4." + (starid - 1) + ".name"); ;
            }
        }

        LightBtn = UICreate.createButton(bg.parent.gameObject, LanUtil.getValue(261113), 203, -162, 110, 42, 20);
        LightBtn.onClick = onClickHandler;
        LightBtn.setDepth(depth + 3);
        LightBtn.styleName = "ButtonCancel";
        LightBtn.name = "useitem";
        // The button shows only for the next unlit star (schedule + 1), and only while num is
        // below 4.
        LightBtn.gameObject.SetActive(starid == ChangeoccManager.GetInstance().ChangeOccInfo.schedule + 1 && ChangeoccManager.GetInstance().ChangeOccInfo.num < 4);
    }
    void onClickHandler(GameObject go)
    {
        if (go.name == "useitem")
        {
            // With enough items, the lighting is requested and the window closes. Otherwise the
            // side panel slides in and offers experience instead.
            if (icondata.counts >= needcount)
            { 
                AppFacade.getInstance().SendNotification("slightingGird", starid);
                destroy();
            }
            else
            {
                StartCoroutine(SetBgPosition());
                StartCoroutine(CreateNewBg());
            }
        }
        else if (go.name == "useexp")
        {
            if (PlayerData.getInstance().data.exp >= needexp)
            {
                AppFacade.getInstance().SendNotification("slightingGird", starid);
                destroy();
            }
            else
            {
                FloatTextControl.addCenterMulti(LanUtil.getValue(261114));
            }
        }
        else if (go.name == "GetSprite")
        {
            // Opens the mall and selects the needed item by its id, which must parse as a double.
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("Mall", 0, 0, null, "2"));
            MallWindow.instance.OpenWindow(double.Parse(icondata.id));
          
            destroy();
        }
    }
    IEnumerator CreateNewBg()
    {
        float alpha;
        // Each step moves alpha 20% of the remaining way to 1: 0 → 0.2 → 0.36 → 0.488 and so on.
        // About 21 steps of at least 0.01 s pass before alpha exceeds 0.99.
        while (Getbg.color.a < 0.99)
        {
            alpha = Getbg.color.a;
            alpha = Mathf.Lerp(alpha, 1, 0.2f);
            Getbg.color = new Color(1, 1, 1, alpha);
            LightBtn.gameObject.SetActive(false);
            yield return new WaitForSeconds(0.01f);
        }
        // The button moves beside the side panel and is renamed "useexp", so the next click takes
        // the experience branch.
        LightBtn.setLocation(351, -162, -10);
        LightBtn.gameObject.SetActive(true);
        LightBtn.setText(LanUtil.getValue(261115));
        LightBtn.name = "useexp";
        Getbg.color = new Color(1, 1, 1, 1);
    }


    IEnumerator SetBgPosition()
    {
        // Slides left each frame until x reaches −width/2. It then snaps there exactly and sets y
        // to height/2 and z to 0.
        while (bg.transform.localPosition.x > -bg.width / 2)
        {
            bg.transform.Translate(Vector3.left * Time.deltaTime * 1.5f);
            yield return new WaitForSeconds(0.01f);
        }
        bg.transform.localPosition = new Vector2(-bg.width / 2, bg.height / 2);
    }

    public static int depth = 0;

    /// <summary>
    /// Makes the window's panel render starting at queue d. It does nothing before getInstance has
    /// added the panel.
    /// </summary>
    public void updateReaderQ(int d = 3400)
    {
        if (panel != null)
        {
            panel.renderQueue = UIPanel.RenderQueue.StartAt;
            panel.startingRenderQueue = d;
        }
    }
    public void SetDepth(int d)
    {
        // depth is static, so every instance shares it.
        depth = d;
        // Saves the backdrop's depth and position, then lifts it to depth d+1 and z −400. The
        // panel at d+2 and the background at d+3 stay above it.
        tipsBG = (this.transform.parent).FindChild("transparentBg");
        if (tipsBG != null)
        {
            blackBgDepth = tipsBG.GetComponent<UIPanel>().depth;
            blackBgp = tipsBG.transform.localPosition;
            tipsBG.GetComponent<UIPanel>().depth = d + 1;
            tipsBG.transform.localPosition = new Vector3(blackBgp.x, blackBgp.y, -400);
        }
        panel.depth = d + 2;
        bg.depth = d + 3;

    }

}
