/*
 * Shows a confirmation window for using a stacked item: the caller gives it a ToolVO through
 * showWindow, picks a quantity between 1 and the item's count, and confirms to send the use to the
 * server. The static controls are built in OnStart, but the item-dependent parts are filled in
 * OnLaterStart, which reads data. So showWindow must have run first. Every quantity change goes
 * through clampInputValue, so the field stays within bounds. Confirming or destroying disposes the
 * three inlay buttons and closes the window.
 */
using AssemblyCSharp;
using System;
using UnityEngine;

public class ToolUseWindow : NewSubWindow
{
    /// <summary>
    /// Lazily created by getInstance; only that method assigns it in the code here.
    /// </summary>
    public static ToolUseWindow instance;
    private UISprite bgImage;
    private ToolImage itemImage;
    private UISprite TopLine;
    private UILabel desLabel;
    private UILabel itemNameText;
    private NumTextInput numInput;
    private ToolVO data;
    private CustomInlayButton add;
    private CustomInlayButton reduce;
    private CustomInlayButton batchAdd;
    private UIPanel desPanel;

    /// <summary>
    /// The z offset is set before the controls are built, which places the window in front of the
    /// UI behind it.
    /// </summary>
    protected override void OnStart()
    {
        this.z = -700;
        this.initUI();
        base.updateReaderQ(0xd52);
    }

    private void initUI()
    {
        base.setSize(340, 420);
        GameObject itemImageObject = new GameObject();
        this.itemImage = itemImageObject.AddComponent<ToolImage>();
        itemImageObject.name = "itemImage";
        itemImageObject.layer = this.content.layer;
        itemImageObject.transform.parent = this.content.transform;
        this.itemImage.setSize(PackUtil.packImageWidth, PackUtil.packImageHeight);
        this.itemImage.setLocation(72f, 15f, 0f);
        this.itemImage.setPackImageDepth(2);
        this.itemImage.showItemCount = false;
        this.itemNameText = UICreate.createLabel(this.content, "", 0x7d, 0x23, 100, 30, 20);
        this.itemNameText.name = "itemNameText";
        this.itemNameText.depth = 1;
        this.TopLine = UICreate.createUISprite(this.content, "Line", 170f, -40f, null, null);
        this.TopLine.SetDimensions(330, 6);
        this.TopLine.name = "cutoffRule";
        this.TopLine.depth = 1;
        this.bgImage = UICreate.createUISprite(this.content, "board9", 170f, -125f, null, null);
        this.bgImage.name = "bgImage";
        this.bgImage.depth = 1;
        this.bgImage.SetDimensions(320, 160);
        // All three quantity buttons share OnNumBtnClick, which tells them apart by GameObject
        // name, so the names passed here must stay "add", "reduce" and "batchAdd".
        this.add = UICreate.createCustomInlayButton(this.bgImage.gameObject, "add", "btnsmall_add", "btnsmall_add", "", 0x19, 0, new UIEventListener.VoidDelegate(this.OnNumBtnClick), "MyUISettings", false);
        this.add.setDepth(2);
        // clampInputValue is passed as the input's callback, so typed values are clamped the same
        // way as button presses.
        this.numInput = UICreate.CreateNumTextInput(this.bgImage.gameObject, "numInput", 0x5f, 0x19, -93, 0, new VoidCallback(this.clampInputValue), false);
        this.numInput._depth = 2;
        this.numInput.setMax(0x3e7);
        this.reduce = UICreate.createCustomInlayButton(this.bgImage.gameObject, "reduce", "btnsmall_sub", "btnsmall_sub", "", -115, 0, new UIEventListener.VoidDelegate(this.OnNumBtnClick), "MyUISettings", false);
        this.reduce.setDepth(2);
        this.batchAdd = UICreate.createCustomInlayButton(this.bgImage.gameObject, "batchAdd", "btn_max", "btn_max", "", 0x5f, 0, new UIEventListener.VoidDelegate(this.OnNumBtnClick), "MyUISettings", false);
        this.batchAdd.setSize(80, 0x23);
        this.batchAdd.setDepth(2);
        Button button = UICreate.createButton(this.bgImage.gameObject, "button", 0, 0, 0x9a, 0x38, 0x1c);
        button.setText(LanUtil.getValue(0xa1d0));
        button.SetStyleName("ButtonOrange");
        button.setLocation(0, -50, -10);
        button.setSize(100, 0x2d);
        button.onClick = new UIEventListener.VoidDelegate(this.onBtnClick);
    }

    private void OnNumBtnClick(GameObject go)
    {
        string name = go.name;
        switch (name)
        {
            case "add":
                // The result can exceed the item count; the clamp after the switch pulls it back.
                this.numInput.text += 1L;
                break;
            case "reduce":
                // Decrementing stops at 1, matching the clamp's lower bound.
                if (this.numInput.text > 1L)
                {
                    this.numInput.text -= 1L;
                }
                break;
            case "batchAdd":
                // Max jumps straight to the full owned count.
                this.numInput.text = this.data.counts;
                break;
        }
        this.clampInputValue();
    }

    /// <summary>
    /// Only stores the item; the UI is filled from it later in OnLaterStart.
    /// </summary>
    public void showWindow(ToolVO Value)
    {
        base.show();
        this.data = Value;
    }

    protected override void OnLaterStart()
    {
        base.OnLaterStart();
        this.titleUILabel.text = LanUtil.getValue(0xa1d1);
        this.itemImage.Value = this.data;
        this.itemNameText.text = ToolUtil.getItemNameWithColor(this.data);
        this.itemNameText.effectStyle = UILabel.Effect.None;
        // Every opening starts the quantity at 1.
        this.numInput.text = 1L;
        // The description is put in a vertically scrolling, soft-clipped panel created here, one
        // depth above the parent window.
        UIScrollView child = NGUITools.AddChild<UIScrollView>(this.content);
        child.movement = UIScrollView.Movement.Vertical;
        this.desPanel = child.GetComponent<UIPanel>();
        this.desPanel.clipping = UIDrawCall.Clipping.SoftClip;
        this.desPanel.depth = this.getParentDepth() + 1;
        child.gameObject.AddComponent<UIWidget>().pivot = UIWidget.Pivot.TopLeft;
        child.transform.localPosition = new Vector2(0f, -50f);
        this.desLabel = UICreate.createLabel(child.gameObject, "", 0, 0, 100, 30, 20);
        this.desLabel.overflowMethod = UILabel.Overflow.ResizeHeight;
        this.desLabel.effectStyle = UILabel.Effect.None;
        this.desLabel.pivot = UIWidget.Pivot.TopLeft;
        this.desLabel.transform.localPosition = new Vector2(15f, 0f);
        this.desLabel.name = "desLabel";
        this.desLabel.SetDimensions(320, 20);
        this.desLabel.depth = 1;
        this.desLabel.fontSize = 0x12;
        // Items whose id starts with "304" have a description template where "%d" is replaced by
        // the player level times valueList[0]. For example, level 10 and value 1.5 give 15. The id
        // must have at least three characters or Substring throws.
        if (this.data.id.Substring(0, 3) == "304")
        {
            double levelValue = PlayerData.getInstance().data.lvl * this.data.valueList[0];
            string des = this.data.des;
            des = des.Replace("%d", "{0}");
            this.desLabel.text = string.Format(des, levelValue);
        }
        else
        {
            this.desLabel.text = this.data.des + "\n";
        }
        // The label resizes its height to the text, then its width is pinned back to 320 so
        // wrapping is consistent.
        this.desLabel.MakePixelPerfect();
        this.desLabel.SetDimensions(320, this.desLabel.height);
        // Above 180 pixels the text is made draggable. A collider covering the label is added,
        // offset right and down because the pivot is top-left. The clip region is fixed at 200
        // high.
        if (this.desLabel.height > 180)
        {
            BoxCollider collider = this.desLabel.gameObject.AddComponent<BoxCollider>();
            collider.size = new Vector2(desLabel.width, desLabel.height);
            collider.center = new Vector2(this.desLabel.width / 2, -this.desLabel.height / 2);
            this.desLabel.gameObject.AddComponent<UIDragScrollView>();
            this.desPanel.baseClipRegion = new Vector4(170f, -100f, 325f, 200f);
        }
        else
        {
            // Short text gets a clip region just 10 pixels taller than the label, centred half
            // that height down. For example, a 60-pixel label gives height 70 at y -35.
            this.desPanel.baseClipRegion = new Vector4(170f, -(this.desLabel.height + 10) / 2, 325f, this.desLabel.height + 10);
        }
    }

    /// <summary>
    /// Applies the same depth rule used when the description panel is created.
    /// </summary>
    private void SetDepth()
    {
        this.desPanel.depth = this.getParentDepth() + 1;
    }

    private void onBtnClick(GameObject gameObject)
    {
        // A quantity of zero sends nothing and leaves the window open.
        if (this.numInput.text != 0L)
        {
            // The as-cast stores null when data is not a PropsVO; the static is set before the
            // server call.
            ItemCommand.myUseItem = this.data as PropsVO;
            PackUtil.getInstance().useThingSendServer(this.data, this.numInput.text);
            this.destroy();
        }
    }

    private void onCancelBtnClick(GameObject gameObject)
    {
        this.destroy();
    }

    private void clampInputValue()
    {
        // Bounds the value to 1..data.counts. For example, count 5 with 7 typed becomes 5.
        this.numInput.text = (int) Mathf.Clamp(numInput.text, 1f, data.counts);
    }

    public override void destroy()
    {
        // Each button is nulled after disposal, so a second destroy call skips it.
        if (this.add != null)
        {
            this.add.dispose();
            this.add = null;
        }
        if (this.reduce != null)
        {
            this.reduce.dispose();
            this.reduce = null;
        }
        if (this.batchAdd != null)
        {
            this.batchAdd.dispose();
            this.batchAdd = null;
        }
        base.destroy();
    }

    public static ToolUseWindow getInstance()
    {
        if (instance == null)
        {
            GameObject go = new GameObject();
            instance = go.AddComponent<ToolUseWindow>();
            go.name = "ToolUseWindow";
        }
        return instance;
    }
}
