/*
 * Rename dialog for the player's role, built like the faction rename dialog but with its own item,
 * texts and notification. Confirm checks item ownership, placeholder or empty input, a
 * LanUtil.getStrLen limit of 12 and the text filter, in that order. On success it sends
 * sresetplayername and also passes the name to SDKInterface as ChangeName. The rresetplayername
 * reply reaches closePanel through resetNameMediator, and the alert's callback destroys the
 * window, which removes the mediator registered in OnStart.
 */
using AssemblyCSharp;
using UnityEngine;

public class resetRoleNamePanel : SubWindow
{
    private resetNameMediator mediator;

    private TextInput NameInput;
    private PackImage toolIcon;

    private UILabel count;
    private UILabel xiegang;

    protected override void OnStart()
    {
        base.OnStart();
        z = -800;
        mediator = new resetNameMediator(this);
        AppFacade.getInstance().RegisterMediator(mediator);
        InitUI();
    }
    /// <summary>
    /// Frees unused assets and unregisters the mediator by NAME before the base teardown.
    /// </summary>
    public override void destroy()
    {
        LoadManager.UnloadUnusedAssets();
        AppFacade.getInstance().RemoveMediator(resetNameMediator.NAME);
        base.destroy();
    }

    long toolcount = 0;
    /// <summary>
    /// Item consumed per rename; it is also stored as the icon's name so onClick can resolve it.
    /// </summary>
    string toolId = "3120030010001";

    private void InitUI()
    {
        setSize(490, 285);
        abt = LanUtil.getValue(285001);
        updateReaderQ(3400);
        toolcount = PackListUtil.getInstance().getDragInfoVO(toolId, true).counts;

        UISprite bg = UICreate.createUISprite(content, "board2", 248, -45);

        bg.SetDimensions(435, 200);
        Button button_5 = UICreate.createButton(content, LanUtil.getValue("108119"), 248, -173, 154, 56, 28);
        button_5.name = "ConfirmBtn";
        button_5.styleName = "ButtonOrange";
        button_5.setDepth(2);
        button_5.setSize(150, 50);
        button_5.onClick = OnBtnClick;
        //改名字输入框
        NameInput = UICreate.createInput(gameObject, 0, 0, 100, 30);
        NameInput.name = "NameInput";
        NameInput.transform.localPosition = new Vector3(82, -45, -1);
        NameInput.setSize(350, 40);
        NameInput.SetoverflowMethod(UILabel.Overflow.ClampContent);
        // Placeholder text; OnBtnClick treats it, like an empty string, as no name given.
        NameInput.setText(LanUtil.getValue(285003));
        NameInput.setDepth(3);
        NameInput.maxChars = 6;
        // Typing is capped at 6 characters and 12 bytes, and the confirm check adds its own
        // getStrLen limit of 12.
        NameInput.maxBytes = 12;
        NameInput.SetLabPos(new Vector3(5, -12, 0));
        //"消耗"文字
        UILabel mess = UICreate.createLabelType(content, "", 124020, 137, -81, 1, 1, 20);
        mess.name = "mes";
        mess.pivot = UIWidget.Pivot.Left;
        mess.spacingY = 10;
        mess.text = LanUtil.getValue(181117);
        //消耗道具图标
        toolIcon = UICreate.createGameObject(content, 284, -72).AddComponent<PackImage>();
        toolIcon.setPackImageDepth(3);
        toolIcon.setSize(70, 70);
        toolIcon.setFrameSize(82, 82);

        toolIcon.onClick = onClick;
        toolIcon.Value = MoreUtil.getVoById(toolId);

        toolIcon.name = toolId;
        toolIcon.counts = 1;
        //计数数字 当前玩家拥有道具数量
        count = UICreate.createLabel(content, "", 290, -97, 100, 20, 20);
        count.depth = 8;
        count.pivot = UIWidget.Pivot.Right;
        count.text = toolcount.ToString();
        // With a right pivot at x = 301, the count ends where the "/" label starts.
        count.transform.localPosition = new Vector3(301, -97, 0);
        //"/"
        xiegang = UICreate.createLabel(content, "/", 301, -97, 100, 20, 20);
        xiegang.depth = 8;
        if (!ToolUtil.isEnoughMaterial(toolId, 1)) count.color = Color.red;
        else count.color = Color.white;
    }

    /// <summary>
    /// Re-reads the owned count. The colour here depends on toolcount &lt;= 0, while InitUI uses
    /// ToolUtil.isEnoughMaterial for one item.
    /// </summary>
    public void updateCount()
    {
        if (count != null)
        {
            count.text = PackListUtil.getInstance().getDragInfoVO(toolId, true).counts.ToString();
        }
        toolcount = PackListUtil.getInstance().getDragInfoVO(toolId, true).counts;
        if (toolcount <= 0) count.color = Color.red;
        else count.color = Color.white;
    }

    /// <summary>
    /// Called by the mediator on rresetplayername; the alert is layered one above the parent depth,
    /// and confirming it runs destroys.
    /// </summary>
    public void closePanel()
    {
        MyAlert.getInstance().showWindow(LanUtil.getValue(285011), destroys, "", null, 0, false, 24, 400, 250, getParentDepth() + 1, true);
    }

    public void destroys()
    {
        destroy();
    }

    public void onClick(GameObject go)
    {
        ToolVO vo = MoreUtil.getVoById(go.name);
        ItemDetailUtil.openDetail(PackConfig.cellClickType.GETURL, vo);
    }

    /// <summary>
    /// The checks run in order and stop at the first failure: a missing item shows 285006 and opens
    /// quick buy, placeholder or empty input shows 285005, an over-long name shows 285010, and
    /// filtered text shows 285004.
    /// </summary>
    private void OnBtnClick(GameObject go)
    {
        if (go.transform.name == "ConfirmBtn")
        {
            if (!ToolUtil.isEnoughMaterial(toolId, 1))
            {
                FloatTextControl.addCenterMulti(LanUtil.getValue(285006));
                MallConfig.QuickBuy(toolId);
            }
            else if (NameInput.getText() == LanUtil.getValue(285003) || NameInput.getText() == "")
            {
                FloatTextControl.addCenterMulti(LanUtil.getValue(285005));
            }
            else
            {
                int lenth1 = LanUtil.getStrLen(NameInput.getText());

                if (lenth1 > 12)
                {
                    FloatTextControl.Show(LanUtil.getValue(285010));
                    return;
                }


                if (FilterText.GetInstance().IsInvalid(NameInput.getText(), false, 3))
                {
                    //有过滤词
                    FloatTextControl.addCenterMulti(LanUtil.getValue(285004));
                    return;
                }
                else
                {
                    // The game notification and the SDK message carry the same raw input text; the
                    // window stays open until the reply arrives.
                    AppFacade.getInstance().SendNotification("sresetplayername", NameInput.getText());
                    SDKInterface.SendMessage("ChangeName", NameInput.getText());
                }
            }
        }
    }
}
