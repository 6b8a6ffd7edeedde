/*=============================================================================
* 名称: HellPanel_Daluo_Window
* 描述: 窗体类
*==============================================================================
*/

using UnityEngine;
using AssemblyCSharp;

public class HellDaLuoWindow : FullWindow
{

    UILabel labTitle;
    CustomInlayButton btnDesc;

    HellDaLuoDescPanel descPanel;

    HellModel daLuoModel;

    bool isCreated = false;

    /// <summary>
    /// Static, set by SetOpenData before the window is built and read when the description panel is
    /// created.
    /// </summary>
    public static int id;

    protected override void OnStart()
    {
        // Loads the hell atlas and runs initUI as its callback, so every widget below is created
        // only after the atlas has loaded.
        HellUtil.CreateHellAtlas(initUI);

        gameObject.name = "HellDaLuoWindow";
    }

    void initUI(LoadParam param)
    {
        // Stores the loaded atlas in HellUtil.hellAtlas so other hell widgets can use it.
        HellUtil.hellAtlas = param.uiatlas;

        // Puts the close button near the top-right corner: half the screen size minus fixed
        // offsets, divided by winScale to turn screen units into UI units.
        changeBtnCloseStyle((int)((GlobalVar.fullScreenWidth / 2f - 67) / GlobalVar.winScale), (int)((GlobalVar.fullScreenHeight / 2f - 25) / GlobalVar.winScale), "btnqp_x2", "btnqp_x2", "", "", 0);

        labTitle = UICreate.createLabel(content, "원신진화", -100, 300, 100, 30, 20);
        labTitle.effectStyle = UILabel.Effect.None;
        labTitle.fontSize = 30;
        labTitle.pivot = UIWidget.Pivot.Left;

        GameObject go = UICreate.createGameObject(content, -534, 200, 0);

        btnDesc = UICreate.createCustomInlayButton(go, "BtnDesc", "dj_btn6", "dj_btn5", "", 0, 0, OnClick, "MyUISettings");
        btnDesc.setText(LanUtil.getValue("신물소개"));
        btnDesc.initState = "click";
        // The description button is hidden, but OnClick below still calls it from code to open the
        // description panel.
        btnDesc.gameObject.SetActive(false);




        daLuoModel = new HellModel(gameObject);
        daLuoModel.SetLocation(-270, -200, -200);

        // Sends the hidden button through the click handler so the description panel is created
        // and shown when the window opens.
        OnClick(btnDesc.gameObject);

        isCreated = true;

        setModel();
    }

    void OnClick(GameObject go)
    {
        ResetBtnState();
        string name = go.name;

        if (name == "BtnDesc")
        {
            btnDesc.showClickState();
            SetSwitchPanel(1);
        }

    }
    void ResetBtnState()
    {
        btnDesc.showNormalState();
    }

    void SetSwitchPanel(int index)
    {
        // The description panel is created only once, on first switch to index 1, and receives the
        // static id at that point.
        if (index == 1 && descPanel == null)
        {
            descPanel = UICreate.create<HellDaLuoDescPanel>(content, 285, 0);
            descPanel.SetData(id);
        }

        if (descPanel != null) descPanel.gameObject.SetActive(index == 1);

    }

    public override void SetOpenData(object data)
    {
        base.SetOpenData(data);
        id = (int)data;
    }


    void setModel()
    {
        // The model comes from the current daluo id in HellManager, not from the static id passed
        // to SetOpenData.
        HellDaLuoVO vo = HellConfig.GetVODaLuo(HellManager.GetInstance().dataDaLuo.id);

        HellModelVO modelVO = vo.modelVO;
        daLuoModel.updateModel(modelVO);
    }

    public void OnDestroy()
    {
        if (isCreated)
        {
            descPanel = null;
            daLuoModel = null;
        }
    }



}
