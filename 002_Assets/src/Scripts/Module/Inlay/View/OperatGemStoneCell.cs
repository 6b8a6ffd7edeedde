/*
 * Displays one gem as a drag-list row with its icon, name, attribute text and an action button.
 * setData stores the row's value and rebuilds the display. The button either opens the gem
 * operation panel or makes this gem the chosen one, and after either action the gem list panel is
 * opened.
 */
using UnityEngine;
using AssemblyCSharp;

public class OperatGemStoneCell : DragListCell
{
    private UILabel indexLabel;
    private UILabel nameLabel;
    private UILabel ArrtLabel;
    private UIAtlasImage boadSprite;
    private ToolImage icon;

    private object data;

    private PropsVO Propsdata;

    private Button OperatBtn;

    protected override void createChildren()
    {
        this.transform.localScale = Vector3.one;
        // Clicks on the row itself go to an empty handler, so only the button does anything.
        this.onClick = onAllClick;
        base.createChildren();
        this.boadSprite = UICreate.createUIAtlasImage(gameObject, UrlManager.ModuleAtlasPath("Intensify", "qianghua_frame"), 0, 0, 500, 100);
        boadSprite.setDepth(1);
        boadSprite.enable = false;
        boadSprite.name = "itemBg";

        nameLabel = UICreate.createLabelType(gameObject, "", 107022, -133, 25,1,1);
        nameLabel.pivot = UIWidget.Pivot.Left;
        nameLabel.effectStyle = UILabel.Effect.None;

        ArrtLabel = UICreate.createLabelType(gameObject, "", 107020, -133, -14, 1, 1);
        ArrtLabel.pivot = UIWidget.Pivot.Left;
        ArrtLabel.name = "ArrtLabel";
        ArrtLabel.depth=2;
        ArrtLabel.spacingY = 1;
        ArrtLabel.effectStyle = UILabel.Effect.None;

        icon = UICreate.createGameObject(gameObject, -190, 0, 0).AddComponent<ToolImage>();
        icon.setPackImageDepth(3);
        icon.cellType = PackConfig.cellClickType.GETURL;

        OperatBtn = UICreate.createButton(gameObject, LanUtil.getValue(LanUtil.getValue(310258)), 170, 0, 130, 55);
        OperatBtn.name = "OperatNow";
        OperatBtn.setSize(130, 48);
        OperatBtn.setDepth(2);
        OperatBtn.styleName = "ButtonOrange";
        OperatBtn.onClick = OnBtnClick;
        OperatBtn.FontSize = 24;
        OperatBtn.effectStyle(UILabel.Effect.None, Color.white);
    }

    private void OnBtnClick(GameObject go)
    {

        // The button name set in initData picks the branch. "OperatNow" goes to the row whose name
        // matches the text the list panel gives the chosen gem, and "Change" goes to every other
        // row.
        if (go.transform.name == "OperatNow")
        {
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("OperatingGemPanel"));
        }
        else if (go.transform.name == "Change")
        {
            // The gem id must be numeric, or double.Parse throws before any notification is sent.
            IntensifyData.ChoiceGemuid = double.Parse(Propsdata.id);
            AppFacade.getInstance().SendNotification("sAddJewel");
        }

         // This runs after either branch and for any other button name too, so every click also
         // opens the list panel with -1.
         AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("OperatingGemlistPanel", -1));
    }
    private void onAllClick(GameObject go)
    {

    }

    #region 初始化该cell数据
    protected override void setData(object v)
    {
        data = v;
        initData();
    }
    #endregion
    #region 处理数据显示
    private void initData()
    {
        // The value must be a PropsVO, because its fields are read below without a null check.
        Propsdata = data as PropsVO;
        icon.Value = Propsdata;
        this.name = Propsdata.id;
        nameLabel.text = Propsdata.name;
        // This comparison must use the same text the list panel writes into the chosen gem's name,
        // or no row gets the operate button.
        OperatBtn.name = Propsdata.name == LanUtil.getValue(LanUtil.getValue(310259)) ? "OperatNow" : "Change";
        OperatBtn.setText(Propsdata.name == LanUtil.getValue(LanUtil.getValue(310259)) ? LanUtil.getValue(310258) : LanUtil.getValue(310260));
        ArrtLabel.text = IntensifyData.getarrtMesByid(Propsdata.id);
    }
    #endregion
    public override void clean()
    {
        // The backdrop reference is dropped before the base cleanup runs.
        if (this.boadSprite != null)
        {
            this.boadSprite = null;
        }

        base.clean();
    }
}
