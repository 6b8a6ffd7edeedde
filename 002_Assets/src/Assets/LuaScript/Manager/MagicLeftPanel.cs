/*
 * Builds and drives the left side of the tower window, where the player steps through four map
 * types with arrow buttons. Init lays out the art, labels, reward list and buttons and starts
 * loading a particle effect. When that load finishes, it sends "sGetWindowInfo" for the current
 * selection. The selection is a static index shared by every instance, and the arrows move it and
 * send the same request again. SetData then fills the type art, texts and reward cells from a
 * TowerVO. SetControl must run before Init, since Init reads the parent window's depth.
 */
using UnityEngine;
using System.Collections.Generic;
using AssemblyCSharp;


public class MagicLeftPanel : MonoBehaviour
{
    UIAtlasSimpleBg spriteType;
    UIAtlasSimpleBg spriteRule;
    UIAtlasSimpleBg spriteTitle;
    UIAtlasSimpleBg spriteAward;
    CustomInlayButton btnLeft;
    CustomInlayButton btnRight;
    CustomInlayButton btnCollectFriend;
    CustomInlayButton btnCollectTeam;
    CustomInlayButton btnAward;
    Button btnStart;
    DragList dragList;

    // magictower map
    GameObject content;
    GameObject effectObj;
    MagicTowerWindow parentWindow;
    SimpleBg centerBg;


    // map select
    public static int spriteSelect = 0;
    /// <summary>
    /// Atlas sprite names in selection order, indexed by TowerVO.select and spriteSelect, so the
    /// valid range is 0 to 3.
    /// </summary>
    string[] spriteName = new string[] { "a1_people", "a2_jingci", "a3_hai", "a4_di" };
    // center info
    UILabel lblInfo;
    /// <summary>
    /// Localized type names in the same order as spriteName. They are resolved once, when the field
    /// is initialized, so a language change later is not reflected.
    /// </summary>
    string[] typeName = new string[]
    {
        LanUtil.getValue("110480"),
        LanUtil.getValue("110481"),
        LanUtil.getValue("110482"),
        LanUtil.getValue("110483"),
    };
    UILabel lblType;
    UILabel lblPower;
    UILabel lblNeedLvl;
    UILabel lblTime;
    UILabel lblCommendNum;

    /// <summary>
    /// Stores the owning window. Init reads its depth for the reward list, so this must be called
    /// first.
    /// </summary>
    public void SetControl(MagicTowerWindow window)
    {
        this.parentWindow = window;
    }

    /// <summary>
    /// Creates every child under one "content" object. Calling it twice would build a second full
    /// set of widgets.
    /// </summary>
    public void Init()
    {
        this.gameObject.name = "MagicLeftPanel";
        this.centerBg =  UICreate.createSimpleBg(this.gameObject, UrlManager.GetImagesPath("fubenList/ZhenMo.png"));

        content = UICreate.createGameObject(this.gameObject, 0, 0, 0);
        content.name = "content";
        content.gameObject.transform.localPosition = new Vector3(0, 0);
        this.spriteType = UICreate.createUIAtlasSimpleBg(content, UrlManager.ModuleAtlasPath("ZhenMo", "a1_people"));
        this.spriteType.depth = 3;
        this.spriteType.gameObject.transform.localPosition = new Vector3(44, 1);
        this.spriteRule = UICreate.createUIAtlasSimpleBg(content, UrlManager.ModuleAtlasPath("ZhenMo", "rule"));
        this.spriteRule.depth = 3;
        this.spriteRule.gameObject.AddComponent<BoxCollider>().size = new Vector3(this.spriteRule.width, this.spriteRule.height);
        this.spriteRule.gameObject.AddComponent<BoxCollider>().center = new Vector3(0, 0, 0);
        // The rule image gets a collider and a click listener so that tapping it opens the rules
        // tip.
        this.spriteRule.gameObject.AddComponent<UIEventListener>().onClick = this.ClickRule;
        this.spriteRule.gameObject.transform.localPosition = new Vector3(-413, -200, 0);
        this.spriteTitle = UICreate.createUIAtlasSimpleBg(content, UrlManager.ModuleAtlasPath("ZhenMo", "title"));
        this.spriteTitle.depth = 3;
        this.spriteTitle.gameObject.transform.localPosition = new Vector3(287, 203);
        this.spriteAward = UICreate.createUIAtlasSimpleBg(content, UrlManager.ModuleAtlasPath("ZhenMo", "award"));
        this.spriteAward.depth = 3;
        this.spriteAward.gameObject.transform.localPosition = new Vector3(297, 47);


        this.btnLeft = UICreate.createCustomInlayButton(content, "leftBtn", "left_arrow", "left_arrow_gray",
                   "left_arrow_gray", 2 + 2, 0, ClickLeft, "mount");
        this.btnLeft.setDepth(2);
        this.btnLeft.gameObject.transform.localPosition = new Vector3(2f + 2.2f, 0);

        this.btnRight = UICreate.createCustomInlayButton(content, "rightBtn", "right_arrow", "right_arrow_gray",
                   "right_arrow_gray", 86 + 3, 0, ClickRight, "mount");
        this.btnRight.setDepth(2);
        this.btnRight.gameObject.transform.localPosition = new Vector3(86f + 3.4f, 0);

        this.btnAward = UICreate.createCustomInlayButton(content, "btnAward", "button", "click_Mask", "", 30 + 5, -201, ClickAward, "pet", false);
        this.btnAward.needBold = false;
        this.btnAward.setTextlabelColor(Color.white);
        this.btnAward.setTextlabelPosition(Vector3.zero);
        this.btnAward.setText(LanUtil.getValue("110486"), false);
        this.btnAward.setDepth(1);
        this.btnAward.setSize(102, 42);
        this.btnAward.name = "btnAward";
        this.btnAward.setTextEffect(UILabel.Effect.None);

        this.btnStart = UICreate.createButton(content, LanUtil.getValue("110487"), 0, 0, 154, 56, 28);
        this.btnStart.gameObject.transform.localPosition = new Vector3(297, -196);
        this.btnStart.setDepth(4);
        this.btnStart.onClick = this.ClickStart;



        this.lblType = UICreate.createLabel(content, "label", 0, 0, 100, 30);
        this.lblType.pivot = UIWidget.Pivot.Left;
        this.lblType.gameObject.transform.localPosition = new Vector3(133, -81);
        this.lblNeedLvl = UICreate.createLabel(content, "label", 0, 0, 100, 30);
        this.lblNeedLvl.pivot = UIWidget.Pivot.Left;
        this.lblNeedLvl.gameObject.transform.localPosition = new Vector3(133, -114);
        this.lblPower = UICreate.createLabel(content, "label", 0, 0, 100, 30);
        this.lblPower.pivot = UIWidget.Pivot.Left;
        this.lblPower.gameObject.transform.localPosition = new Vector3(133, -144);
        this.lblTime = UICreate.createLabel(content, "label", 0, 0, 100, 30);
        this.lblTime.pivot = UIWidget.Pivot.Left;
        this.lblTime.gameObject.transform.localPosition = new Vector3(308, -81);
        this.lblTime.text = LanUtil.getValue(310562);
        this.lblCommendNum = UICreate.createLabel(content, "label", 0, 0, 100, 30);
        this.lblCommendNum.pivot = UIWidget.Pivot.Left;
        this.lblCommendNum.gameObject.transform.localPosition = new Vector3(308, -114);
        this.lblCommendNum.text = LanUtil.getValue(310563);
        this.lblInfo = UICreate.createLabel(content, "", 0, 0, 100, 30, 20);
        this.lblInfo.text =LanUtil.getValue("110479");
        this.lblInfo.overflowMethod = UILabel.Overflow.ResizeHeight;
        this.lblInfo.SetDimensions(350, 10);
        this.lblInfo.gameObject.transform.localPosition = new Vector3(114, 123);

        // The reward list scrolls vertically inside a 352 by 88 clip, with one 78 by 88 cell per
        // row. Its depth is one above the parent window so it draws on top.
        this.dragList = new DragList(content, new Vector4( 132f, 0f, 352f, 88f), DragList.Vertical, "dragList");
        this.dragList.setCell<MagicItem>(78, 88, 1, 1);
        this.dragList.setLocation(155, -20, -1);
        this.dragList.setBarVisible(false);
        this.dragList.isNeedToLoadNextData = false;
        this.dragList.depth = parentWindow.getParentDepth() + 1;
        this.dragList.isHorizontalPage = false;
        // The effect loads asynchronously. LoadEffectComplete finishes the setup and makes the
        // first data request.
        LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath("GUI_ZYT", "effects"),
            LoadEffectComplete, null, null, null, 2);
    }

    /// <summary>
    /// The Unity null check catches a panel that was destroyed while the effect was still loading.
    /// Without it, the code below would run on a dead object.
    /// </summary>
    private void LoadEffectComplete(LoadParam param)
    {
        if (this == null)
        {
            return;
        }
        // Any earlier effect instance is destroyed so that a repeated load does not stack copies.
        if (effectObj != null)
        {
            Destroy(effectObj);
            effectObj = null;
        }
        effectObj = Instantiate(param.assetbundle.Load("GUI_ZYT")) as GameObject;
        effectObj.transform.parent = this.transform;
        effectObj.transform.localScale = Vector3.one;
        effectObj.transform.eulerAngles = new Vector3(0, 0, 0);
        effectObj.transform.localPosition = new Vector3(-177, 45, -1);
        // The bundle is released once the prefab is instantiated, because only the instance is
        // kept.
        LoadManager.getInstance().removeResource(UrlManager.ModelPath("GUI_ZYT", "effects"));

        // The first window data request waits until the effect exists, so the reply finds the
        // panel fully built.
        AppFacade.getInstance().SendNotification("sGetWindowInfo", spriteSelect);
    }
    /// <summary>
    /// Reused buffer for reward cell data. It is cleared on each SetData call rather than
    /// reallocated.
    /// </summary>
    List<object> objList = new List<object>();
    /// <summary>
    /// vo.select indexes both name arrays and must be 0 to 3, or an IndexOutOfRangeException is
    /// thrown.
    /// </summary>
    public void SetData(TowerVO vo)
    {
        this.spriteType.Url = UrlManager.ModuleAtlasPath("ZhenMo", this.spriteName[vo.select]);
        this.lblType.text = string.Format(LanUtil.getValue("110488"), this.typeName[vo.select]);
        this.lblPower.text = string.Format(LanUtil.getValue("110489"), vo.power);
        this.lblNeedLvl.text = string.Format(LanUtil.getValue("110490"), vo.needLevel);

        List<object> list = vo.awardList;
        this.objList.Clear();
        // Each award entry becomes an ItemVO with only its ID set. An entry that is not a string
        // gives a null ID through the as cast.
        for (int i = 0; i < list.Count; ++i)
        {
            ItemVO obj = new ItemVO();
            obj.ID = list[i] as string;
            this.objList.Add(obj);
        }
        // The list is rebound and redrawn, so it shows exactly the awards of the latest vo.
        this.dragList.setListData(this.objList);
        this.dragList.refresh();
    }

    /// <summary>
    /// This does nothing until the effect has finished loading.
    /// </summary>
    public void SetEffect(bool isShow)
    {
        if (this.effectObj != null)
            this.effectObj.gameObject.SetActive(isShow);
    }

    private void ClickAward(GameObject go)
    {
    }

    /// <summary>
    /// Starting only sends "sFuBenTeam"; the handler for that name does the rest.
    /// </summary>
    private void ClickStart(GameObject go)
    {
        AppFacade.getInstance().SendNotification("sFuBenTeam");
    }

    /// <summary>
    /// Opens a 550 by 450 tip showing the localized rule title and text.
    /// </summary>
    private void ClickRule(GameObject go)
    {
        TipsPanel.getInstance().ShowWindow(LanUtil.getValue(110478), LanUtil.getValue(110477), 550, 450, 18, 0, 0, true);
    }

    /// <summary>
    /// Steps the shared selection down but stops at 0. For example, from 2 it goes to 1 and
    /// requests data for 1, while at 0 a click does nothing.
    /// </summary>
    private void ClickLeft(GameObject go)
    {
        if (spriteSelect >= 1)
        {
            MagicLeftPanel.spriteSelect--;
            PureMVC.Patterns.Facade.Instance.SendNotification("sGetWindowInfo", MagicLeftPanel.spriteSelect);
        }
    }

    /// <summary>
    /// Steps the selection up but stops at 3, the last of the four entries in spriteName and
    /// typeName. From 3 a click sends nothing.
    /// </summary>
    private void ClickRight(GameObject go)
    {
        if (spriteSelect < 3)
        {
            MagicLeftPanel.spriteSelect++;
            PureMVC.Patterns.Facade.Instance.SendNotification("sGetWindowInfo", MagicLeftPanel.spriteSelect);
        }
    }




}

/// <summary>
/// Placeholder right panel. Its only behavior is to forward SetData to a completion callback.
/// </summary>
public class MagicRightPanel : MonoBehaviour
{
    public void Init()
    {
        this.gameObject.name = "MagicRightPanel";
    }

    public void SetData()
    {
        // onComplete must be assigned first. If it is null, this call throws a
        // NullReferenceException.
        onComplete();
    }

    public void Clean()
    {

    }

    public delegate void CompleteCallback();
    public CompleteCallback onComplete;

    
}
