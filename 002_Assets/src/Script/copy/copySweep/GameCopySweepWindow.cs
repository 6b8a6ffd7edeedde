/*
 * Builds the confirm dialog for sweeping a copy map. OnStart loads the gameCopy atlas and initUI
 * builds the layout in the load callback, SetOpenData supplies the map id, and onButton checks
 * requirements before sending "sSweepCopy". Layout and extra controls depend on isGodSoul, which
 * is re-read from FuBenManager on each call. In that mode a checkbox and a number stepper limited
 * to 1..6 let the player pay perPrice per unit, and the chosen count travels in the notification
 * body.
 */
using UnityEngine;

using AssemblyCSharp;
using msg;
// 关卡扫荡
public class GameCopySweepWindow : SubWindow {

    private UIAtlas atlas;
    private Button btnYes, btnCancel;
    private int mapID;
	private UICheckbox UIcheckBox;
	private NumTextInput txtInput;
	private UILabel lblBox;
	private GameObject goNumber;
    /// <summary>
    /// Unit cost for the optional god-soul purchase; set in initUI only when isGodSoul holds, so it
    /// stays 0 otherwise.
    /// </summary>
    private int perPrice;

    protected override void OnStart() {
        this.z = -550;
        LoadManager.getInstance().LoadModuleResource(UrlManager.ModuleAtlasPath("gameCopy", "").Replace("?",""), loadAtlas);
        // 窗口大小
        setSize(490, isGodSoul() ? 306 : 286);
        abt = LanUtil.getValue(181026);
    }

    public override void SetOpenData(System.Object data) {
        base.SetOpenData(data);
        // The open data must be the map id as text; int.Parse throws on anything else. mapID
        // becomes the first field of the sweep request.
        mapID = int.Parse(data.ToString());
    }

    private void loadAtlas(LoadParam param) {
        atlas = param.uiatlas;
        initUI();
    }

    private void initUI() {
		updateReaderQ(3410);
        gameObject.name = "GameCopySweep";
        UISprite bg = UICreate.createUISprite(content.gameObject, "board2", 245, isGodSoul() ? -52 : -42, null, null);
        bg.SetDimensions(452, isGodSoul() ? 216 : 196);
        bg.depth = -1;
        bg.name = "BgContent";
        long haveLowI = PackListUtil.getInstance().getDragInfoVO("3200030000001",true).counts;
        // The suffix appears only when item 3200030000001 is held, and its count is capped at 3:
        // holding 5 shows 3, holding 2 shows 2.
        UILabel lbl = UICreate.createLabelType(content, LanUtil.getValue(181027) + (haveLowI>0?string.Format(LanUtil.getValue(181066), (haveLowI>=3?3:haveLowI)):""), 101, 250, 0, 1, 1, 20);
        lbl.pivot = UIWidget.Pivot.TopLeft;
        lbl.overflowMethod = UILabel.Overflow.ResizeHeight;
        lbl.width = 450;
        lbl.spacingY = 6;
        lbl.transform.localPosition = new Vector3(30, isGodSoul() ? 40 : 36);

		ToolImage toolImage = UICreate.create<ToolImage>(content,0,0,0);
		ToolVO vo = MoreUtil.PackVo(FuBenManager.getInstance().curSweepUseItemID);
		toolImage.Value = vo;
        toolImage.transform.localPosition = new Vector3(246, isGodSoul() ? -52 : -66);
		toolImage.usePackSize = true;
		toolImage.isBindImageShow = false;
		toolImage.isCountLabelShow = false;
		toolImage.w = 72;
		toolImage.h = 72;
		// Shows the held count of the current sweep item against a requirement of 3.
		toolImage.SetNeedCount(PackListUtil.getInstance().getDragInfoVO(FuBenManager.getInstance().curSweepUseItemID,true).counts,3);
		toolImage.cellType = PackConfig.cellClickType.GETURL;

        // 确定按钮
        btnYes = UICreate.createButton(content, LanUtil.getValue(103004), 332, isGodSoul() ? -200 : -180, 154, 56, 28);
        btnYes.name = "btnYes";
        btnYes.setDepth(2);
        btnYes.onClick = onButton;
        // 取消按钮
        btnCancel = UICreate.createButton(content, LanUtil.getValue(103005), 154, isGodSoul() ? -200 : -180, 154, 56, 28);
        btnCancel.name = "btnCancel";
        btnCancel.setDepth(2);
        btnCancel.onClick = onClose;

        // perPrice must be read before createChkBox, whose label prints it, and createChkBox must
        // run before createNumberSteper, which places itself after that label's width.
        if (isGodSoul()) {
            perPrice = GameCopyManager.getInstance().getGodSoulSweepPrice();
			createChkBox();
			createNumberSteper ();
        }
    }

    private void createChkBox() {
        // 底
        UISprite defaultSprite = UICreate.createUISprite (content, "CheckBox_defaultImage", 40, -130, null, null);
        defaultSprite.SetDimensions(30, 30);
        defaultSprite.depth = 1;

        // 对勾
        UISprite selectedSprite = UICreate.createUISprite (defaultSprite.gameObject, "CheckBox_selectedImage", 0, 0, null, null);
        selectedSprite.depth = 2;

        // 文本
        lblBox = UICreate.createLabelType(defaultSprite.gameObject, string.Format(LanUtil.getValue(181028), perPrice), 101, 60, 0, 1, 1, 20);
		lblBox.depth = 2;
		lblBox.pivot = UIWidget.Pivot.Left;
		lblBox.transform.localPosition = new Vector3(20, 0);

        // 复选框
        UIcheckBox = defaultSprite.gameObject.AddComponent<UICheckbox>();
        UIcheckBox.checkSprite = selectedSprite;
        UIcheckBox.isChecked = false;

        // 可选中区域
        defaultSprite.gameObject.AddComponent<BoxCollider>().size = new Vector3(30, 30);
	}
	private void createNumberSteper (){
		// x is 56 plus the label width plus 6, so the stepper sits just after the price text;
		// onNumberChange recomputes it when the text width changes.
		goNumber = UICreate.createGameObject (content, 56 + lblBox.width + 6, -130);
		CustomInlayButton inlayButton = UICreate.createCustomInlayButton (goNumber, "btnMinus", "btn_sub", "btn_sub", "", 16, 0,null, "MyUISettings", false);
		inlayButton.depth = 2;
		inlayButton.onPress = onPress;
		inlayButton.onClick = onNumber;
		inlayButton = UICreate.createCustomInlayButton (goNumber, "btnAdd", "btn_add", "btn_add", "", 116, 0,null, "MyUISettings", false);
		inlayButton.depth = 2;
		inlayButton.onPress = onPress;
		inlayButton.onClick = onNumber;
		txtInput = UICreate.CreateNumTextInput (goNumber, "sellCount",60, 30, 36, 0,null, false);
		txtInput.text = 1;
		txtInput._depth = 2;
		txtInput.confirmCallBack = onNumberChange;

        UILabel lbl = UICreate.createLabelType(goNumber, LanUtil.getValue(181029), 101, 188, 0, 1, 1, 20);
        lbl.depth = 2;
	}
	/// <summary>
	/// Clamps the count to 1..6, then rewrites the price label and moves the stepper after the
	/// label's new width; with perPrice 20, an entry of 8 becomes 6 and the label shows 120.
	/// </summary>
	private void  onNumberChange(){
		if (txtInput.text < 1) {
			txtInput.text = 1;
		} else if (txtInput.text > 6) {
			txtInput.text = 6;
		}

		lblBox.text = string.Format (LanUtil.getValue(181028), (perPrice * txtInput.text));
		goNumber.transform.localPosition = new Vector3 (56 + lblBox.width + 6, -130);

	}
	private void onNumber (GameObject go) {
		if (go.name == "btnMinus") {
			txtInput.text = txtInput.text - 1;
		} else {
			txtInput.text = txtInput.text + 1;
		}
		// Stepping past a bound is undone by the clamp: minus at 1 gives 0, which goes back to 1.
		onNumberChange ();
	}
	private void onPress(GameObject go, bool state) {
		if (state) {
			go.GetComponent<UISprite>().color = new Color(1f, 1f, 0.5f);
		} else {
			go.GetComponent<UISprite>().color = Color.white;
		}
	}
	private void onButton(GameObject go) {
        // The current sweep item and item 3200030000001 together must reach 3; with fewer, the
        // item detail window opens with cell type GETURL and no request is sent.
        long haveItemI = PackListUtil.getInstance().getDragInfoVO(FuBenManager.getInstance().curSweepUseItemID, true).counts + PackListUtil.getInstance().getDragInfoVO("3200030000001", true).counts;
        if (haveItemI < 3) {
            ItemDetailWindow itemDetailWindow = ItemDetailWindow.getInstance();
            if(itemDetailWindow != null)
				itemDetailWindow.setData(PackConfig.cellClickType.GETURL,(MoreUtil.PackVo(FuBenManager.getInstance().curSweepUseItemID)));
            return;
		}

		// Payment is checked only when the box is ticked: the request stops if neither money type
		// 2 nor type 3 covers perPrice times the count, and the charge prompt gets that total.
		if (isGodSoul () && UIcheckBox.isChecked) {
			if (!MoneyConfig.isEnoughMoney (perPrice * txtInput.text, 2) && !MoneyConfig.isEnoughMoney (perPrice * txtInput.text, 3)) {
				ChargePromptWindow.getInstance ().ShowWindow ((int)(perPrice * txtInput.text), 1);//1 金币不足 2 钱不足 3 钻石不足
				return;//流程没有中段的写法所以使用return
			}
		}

        
        onClose(null);
      

        FuBenManager.getInstance().makeTrueSweepWindow();
		// Body is the map id and the purchase count joined by "|": map 101 with 4 ticked purchases
		// sends "101|4", while an unticked or non-god-soul sweep sends "101|0".
		AppFacade.getInstance().SendNotification("sSweepCopy", mapID + "|" + (isGodSoul () && UIcheckBox.isChecked ? txtInput.text.ToString () : "0"));

    }

	/// <summary>
	/// True only when the sweep window was opened from "GameCopy" and FuBenManager.openData prints
	/// as "3025000".
	/// </summary>
	private bool isGodSoul(){
		return FuBenManager.getInstance().strTempSweepWindow == "GameCopy" && FuBenManager.getInstance().openData != null && FuBenManager.getInstance().openData.ToString() == "3025000";
	}
}
