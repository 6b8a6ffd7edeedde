/*
 * Previews the reward items of one sworn mission chest, with a claim button and a close button.
 * getInstance creates one instance under the window root with its own UIPanel. showWindow stores
 * the star level, chest index and gray state, and rebuilds the item icons from
 * "reward_list.<index>" in the mission config. showWindow may run before Start builds the frame,
 * so the title and gray state are kept in fields that initUI applies. Claiming sends the index
 * with "sDrawSwornMissionAward", asks for the mission panel again and disposes the preview.
 */
using UnityEngine;
using System.Collections.Generic;
using AssemblyCSharp;

/// <summary>
/// 誓盟关卡奖励
/// </summary>
public class SwornChestPreview : BasePanel {
    public static SwornChestPreview instance;
    private string titleStr;
    public int starLvl, index;
    /// <summary>
    /// Starts false, but showWindow's parameter defaults to true, so callers must pass false to
    /// allow claiming.
    /// </summary>
    private bool gray = false;
    private UILabel lblTitle;
    private List<ToolImage> imageList = new List<ToolImage>();
    private UISprite bg, titleBg, fillBg;
    private Button btnGetAward, btnClose;

    private void Start()
    {
        initUI();
    }
    
    private void initUI() {
        name = "SwornChestPreview";
        bg = UICreate.createUISprite(gameObject, "cellbg1", 0, 0);
        bg.depth = -1;
        bg.name = "Background";
        bg.pivot = UIWidget.Pivot.Top;
        bg.transform.localPosition = new Vector3(0, 100f);
        bg.SetDimensions(431, 258);

        lblTitle = UICreate.createLabel(gameObject, "", -54, 60, 100, 30, 20);
        lblTitle.name = "lblTitle";
        lblTitle.effectStyle = UILabel.Effect.None;
        lblTitle.depth = 2;
        titleBg = UICreate.createUISprite(gameObject, "titleBg4", 0, 60);
        titleBg.SetDimensions(300, 33);
        titleBg.depth = 1;

        fillBg = UICreate.createUISprite(gameObject, "defaultBaseboard2", 0, 0);
        fillBg.SetDimensions(406, 169);

        btnGetAward = UICreate.createButton(gameObject, LanUtil.getValue(102501), -7, -116);
        btnGetAward.setSize(105, 50);
        btnGetAward.onClick = getAward;
        // Applies a gray state stored by an earlier showWindow call.
        if (gray) btnGetAward.SetBtnGray(gray);

        btnClose = UICreate.createButton(gameObject, "", 204, 95);
        btnClose.name = "closeButton";
        btnClose.setSize(73, 72);
        btnClose.isClickSound = false;
        btnClose.styleName = "closeButton";
        btnClose.setDepth(2);
        UIEventListener listener = UIEventListener.Get(btnClose.gameObject);
        listener.onClick = (GameObject go) =>
        {
            dispose();
        };

        updateLabel();
    }

    private void getAward(GameObject go) {
        // The gray state blocks the claim itself, not just the button's look.
        if (gray) return;
        // The award request goes out first, then the mission panel is requested again.
        AppFacade.getInstance().SendNotification("sDrawSwornMissionAward", index);
        AppFacade.getInstance().SendNotification("sOpenSwornMissionPanel");
        dispose();
    }

    private void updateLabel()
    {
        if (lblTitle != null)
        {
            lblTitle.text = titleStr;
        }
    }

    public void showWindow(int starLvl, int index, bool gray = true)
    {
        this.starLvl = starLvl;
        this.index = index;
        this.gray = gray;
        // The null check covers calls made before Start has created the button.
        if (btnGetAward != null) btnGetAward.SetBtnGray(gray);
        titleStr = string.Format(LanUtil.getValue(108029), starLvl);

        // Index 2 reads "reward_list.2". Each entry is a list of item id, count and bind flag.
        List<object> list = JsonUtil.getMiniObject(SwornUtil.getSwornMissionConfig(),  "reward_list." +index) as List<object>;
        // Clears icons left from an earlier call so repeated calls do not stack them.
        foreach (ToolImage img in imageList)
        {
            UnityEngine.Object.Destroy(img.gameObject);
        }
        imageList.Clear();
        for (int i = 0; i < list.Count; i++)
        {
            List<object> minList = list[i] as List<object>;
            ToolVO vo = MoreUtil.getVoById( System.Convert.ToString(minList[0]));
            vo.counts = System.Convert.ToInt32(minList[1]);
            vo.bind=System.Convert.ToInt32(minList[2]);
            ToolImage img = UICreate.create<ToolImage>(gameObject);
            img.name = "image" + i;
            img.setSize(PackUtil.packImageWidth, PackUtil.packImageHeight);
            // Icons are spaced 100 units apart from x -150, so four items sit at -150, -50, 50 and
            // 150.
            img.setLocation(-150 + i * 100, -20);
            img.setPackImageDepth(3);
            img.cellType = PackConfig.cellClickType.DEFAULT;
            img.Value = vo;
            imageList.Add(img);
        }
        updateLabel();
    }

    public override void dispose()
    {
        // Destroys the panel object and the icon objects, then runs the base dispose.
        if (this != null) Destroy(this.gameObject);
        foreach (ToolImage img in imageList)
        {
            UnityEngine.Object.Destroy(img.gameObject);
        }
        imageList.Clear();
        base.dispose();
    }

    public static SwornChestPreview getInstance()
    {
        if (instance == null)
        {
            // Parented to the window root. The panel depth comes from PopupUtil.getNewDepth.
            instance = UICreate.create<SwornChestPreview>(DataUtils.getWindowUIGo);
            instance.name = "SwornChestPreview";
            instance.transform.localPosition = new Vector3(46, -2, 0);
            UIPanel panel = instance.gameObject.AddComponent<UIPanel>();
            panel.depth = PopupUtil.getNewDepth();
        }
      
        return instance;
    }
}
