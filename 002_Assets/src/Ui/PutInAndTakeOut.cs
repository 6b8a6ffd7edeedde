/*
 * A shared dialog for choosing how many of one item to move, then sending that choice as a
 * notification. getInstance returns the single instance, and showWindow supplies the item, a
 * notification name and an operation index into the three-entry titles and operates arrays. initUI
 * picks one of two layouts from noTitleAndDes, and setUI fills it in after a short delay. The
 * quantity controls keep the count between 1 and the item's counts, and confirming sends index, id
 * and count, then destroys the window. isSingleItem skips the dialog for a stack of one.
 */
using UnityEngine;
using System.Collections;
using AssemblyCSharp;

public class PutInAndTakeOut : Window
{

    /// <summary>
    /// Both arrays have three entries and are indexed by operateType, so operateType must be 0, 1
    /// or 2. They are filled when the component is created, using the language lookup current at
    /// that moment.
    /// </summary>
    private string[] titles = new string[] { LanUtil.getValue(110034), LanUtil.getValue(110107), LanUtil.getValue(110033) };
    private string[] operates = new string[] { LanUtil.getValue(110078), LanUtil.getValue(108033), LanUtil.getValue(108034) };

    /// <summary>
    /// 是否是取出
    /// </summary>
    private bool isTakeOut = false;
    /// <summary>
    /// 提示内容
    /// </summary>
    private string noticeConst;
    /// <summary>
    /// 有无标题、描述
    /// </summary>
    private bool noTitleAndDes = false;
    //------------component-------------
    public static PutInAndTakeOut instance;
    /// <summary>
    /// 标题背景
    /// </summary>
    private UISprite titleBg;
    private UILabel titleLabel;
    private UISprite bgSprite;
    private UISprite bgImage;
    private ToolImage itemImage;
    private UISprite cutoffRule;
    private UILabel desLabel;
    private UILabel itemNameText;
    private UILabel lbltakeOutNum;
    private NumTextInput numInput;
    /// <summary>
    /// The item being moved. Its counts is the upper bound for the quantity, and its index and id
    /// go into the sent message.
    /// </summary>
    private ToolVO data;
    private CustomInlayButton add;
    private CustomInlayButton reduce;
    private CustomInlayButton batchAdd;
    private int operateType;
    protected override void OnStart()
    {
        setBGStyle("cellbg1");
        initUI();
        z = -700;//唤起鉴定时，显示在鉴定装备之上
        //显示新手引导面板
        updateReaderQ(3410);
    }
    /// <summary>
    /// 初始化UI
    /// </summary>
    private void initUI()
    {
        // The layout follows noTitleAndDes as it stands when OnStart runs, and only showWindow
        // sets it.
        if (noTitleAndDes) intiUIwithoutTitleDesc();
        else intiUIwithTitleDesc();
    }
    private void intiUIwithTitleDesc()
    {
        // Taller layout: it has a title bar and a description label, with the same quantity
        // controls shifted lower to make room.
        setSize(340, 406);//设置窗口大小
        //标题背景
        titleBg = UICreate.createUISprite(content, "titleBg4", 170, 25);
        titleBg.name = "titleBg";
        titleBg.depth = 0;
        titleBg.SetDimensions(300, 30);
        //标题
        titleLabel = UICreate.createLabel(content, titles[operateType], 135, 25, 100, 30, 20);
        titleLabel.name = "titleLabel";
        titleLabel.depth = 1;
        //文字背景
        bgSprite = UICreate.createUISprite(content, "defaultBaseboard2", 170, -138);
        bgSprite.name = "bgSprite";
        bgSprite.depth = 0;
        bgSprite.SetDimensions(310, 276);
        //装备格子
        GameObject packImageGe = new GameObject();
        // The item cell is built by hand on a new child of content, so it shares content's layer
        // and moves with it.
        itemImage = packImageGe.AddComponent<ToolImage>();
        packImageGe.name = "itemImage";
        packImageGe.layer = content.layer;
        packImageGe.transform.parent = content.transform;
        itemImage.setSize(PackUtil.packImageWidth, PackUtil.packImageHeight);
        itemImage.setLocation(72, -60, 0);
        itemImage.setPackImageDepth(2);
        itemImage.showItemCount = false;
        //装备名称
        itemNameText = UICreate.createLabel(content, "", 125, -40, 100, 30, 20);
        itemNameText.name = "itemNameText";
        itemNameText.depth = 1;
        //多少数量
        lbltakeOutNum = UICreate.createLabel(content, string.Format(LanUtil.getValue(110108), operates[operateType]), 111, -201, 100, 30, 20);
        lbltakeOutNum.effectStyle = UILabel.Effect.None;
        lbltakeOutNum.depth = 3;
        //分割线
        cutoffRule = UICreate.createUISprite(content, "cutoffRule2", 170, -110);
        cutoffRule.SetDimensions(270, 3);
        cutoffRule.name = "cutoffRule";
        cutoffRule.depth = 1;
        //描述
        desLabel = UICreate.createLabel(content, "", 35, -122, 100, 30, 20);
        desLabel.pivot = UIWidget.Pivot.TopLeft;
        desLabel.overflowMethod = UILabel.Overflow.ResizeHeight;
        desLabel.SetDimensions(275, 20);
        desLabel.name = "desLabel";
        desLabel.depth = 1;
        //添加数量的按钮背景
        bgImage = UICreate.createUISprite(content, "defaultBaseboard6", 170, -223);
        bgImage.name = "bgImage";
        bgImage.depth = 1;
        bgImage.SetDimensions(290, 86);
        //添加数量
        add = UICreate.createCustomInlayButton(content, "add", "add", "add", "", 192, -235, OnNumBtnClick, "mall", false);
        add.setSize(35, 35);
        add.setDepth(2);
        // clampInputValue is given to the input as its callback and is also called after each
        // button click. setMax caps the field at 999.
        numInput = UICreate.CreateNumTextInput(content, "numInput", 92, 25, 77, -235, new VoidCallback(clampInputValue));
        numInput._depth = 2;
        numInput.setMax(999);

        reduce = UICreate.createCustomInlayButton(content, "reduce", "reduce", "reduce", "", 52, -235, OnNumBtnClick, "mall", false);
        reduce.setSize(35, 35);
        reduce.setDepth(2);

        batchAdd = UICreate.createCustomInlayButton(content, "batchAdd", "batchAdd", "batchAdd", "", 262, -235, OnNumBtnClick, "mall", false);
        batchAdd.setText(LanUtil.getValue(100929));
        batchAdd.setSize(90, 35);
        batchAdd.setTextlabelPosition(Vector3.zero);
        batchAdd.setTextlabelColor(Color.white);
        batchAdd.setDepth(2);
        //取出或存入按钮
        Button btn = UICreate.createButton(content, "button", 0, 0, 154, 56, 28);
        btn.setText(LanUtil.getValue(105702));
        btn.setLocation(170, -315, -10);
        btn.onClick = onBtnClick;
    }

    //为没有标题加说明设计初始化
    private void intiUIwithoutTitleDesc()
    {
        // Compact layout with no title or description. Here batchAdd is labelled MAX and jumps to
        // the full stack.
        setSize(340, 301);//设置窗口大小

        //文字背景
        bgSprite = UICreate.createUISprite(content, "defaultBaseboard2", 170, -69);
        bgSprite.name = "bgSprite";
        bgSprite.depth = 0;
        bgSprite.SetDimensions(310, 206);
        //装备格子
        GameObject packImageGe = new GameObject();
        itemImage = packImageGe.AddComponent<ToolImage>();
        packImageGe.name = "itemImage";
        packImageGe.layer = content.layer;
        packImageGe.transform.parent = content.transform;
        itemImage.setSize(PackUtil.packImageWidth, PackUtil.packImageHeight);
        itemImage.setLocation(72, -15, 0);
        itemImage.setPackImageDepth(2);
        itemImage.showItemCount = false;
        //装备名称
        itemNameText = UICreate.createLabel(content, "", 125, 10, 100, 30, 20);
        itemNameText.name = "itemNameText";
        itemNameText.depth = 1;
        //多少数量
        lbltakeOutNum = UICreate.createLabel(content, string.Format(LanUtil.getValue(110108), operates[operateType]), 111, -96, 100, 30, 20);
        lbltakeOutNum.effectStyle = UILabel.Effect.None;
        lbltakeOutNum.depth = 3;
        //分割线
        cutoffRule = UICreate.createUISprite(content, "cutoffRule2", 170, -61);
        cutoffRule.SetDimensions(270, 3);
        cutoffRule.name = "cutoffRule";
        cutoffRule.depth = 1;
        //添加数量的按钮背景
        bgImage = UICreate.createUISprite(content, "defaultBaseboard6", 170, -118);
        bgImage.name = "bgImage";
        bgImage.depth = 1;
        bgImage.SetDimensions(290, 86);
        //添加数量
        add = UICreate.createCustomInlayButton(content, "add", "add", "add", "", 192, -130, OnNumBtnClick, "mall", false);
        add.setSize(35, 35);
        add.setDepth(2);
        numInput = UICreate.CreateNumTextInput(content, "numInput", 92, 25, 77, -130, new VoidCallback(clampInputValue));
        numInput._depth = 2;
        numInput.setMax(999);

        reduce = UICreate.createCustomInlayButton(content, "reduce", "reduce", "reduce", "", 52, -130, OnNumBtnClick, "mall", false);
        reduce.setSize(35, 35);
        reduce.setDepth(2);

        batchAdd = UICreate.createCustomInlayButton(content, "batchAdd", "batchAdd", "batchAdd", "", 262, -130, OnNumBtnClick, "mall", false);
        batchAdd.setText("MAX");
        batchAdd.setSize(90, 35);
        batchAdd.setTextlabelPosition(Vector3.zero);
        batchAdd.setTextlabelColor(Color.white);
        batchAdd.setDepth(2);
        //取出或存入按钮
        Button btn = UICreate.createButton(content, "button", 0, 0, 154, 56, 28);
        btn.setText(LanUtil.getValue(105702));
        btn.setLocation(170, -210, -10);
        btn.onClick = onBtnClick;
    }


    /// <summary>
    /// 数量input的反馈按钮,add reduce batchAdd
    /// </summary>
    /// <param name="go"></param>
    private void OnNumBtnClick(GameObject go)
    {
        // Buttons are told apart by GameObject name. reduce never goes below 1. batchAdd fills the
        // full stack in the compact layout and adds 10 in the other. Example with counts 25: text
        // 20 plus batchAdd gives 30, which is capped back to 25.
        switch (go.name)
        {
            case "add":
                numInput.text += 1;
                break;
            case "reduce":
                if (numInput.text > 1) numInput.text -= 1;
                break;
            case "batchAdd":
                if (noTitleAndDes) numInput.text = data.counts;
                else numInput.text += 10;
                break;
        }
        // After the cap to counts, clampInputValue also lifts anything under 1 back to 1.
        if (numInput.text > data.counts)
            numInput.text = data.counts;
        clampInputValue();
    }


    /// <summary>
    /// 数量是否只能等于1，等于1时直接发送存入仓库的消息
    /// </summary>
    /// <param name="data"></param>
    public static bool isSingleItem(ToolVO data, string noticeConst)
    {

        // A stack of exactly one needs no quantity choice, so the same index/id/count message the
        // confirm button builds is sent at once. It returns true so the caller can skip the
        // dialog; for any other count nothing is sent.
        if (data.counts == 1)
        {
            Hashtable ht = new Hashtable();
            ht["index"] = data.index;
            ht["id"] = data.id;
            ht["count"] = data.counts;
            AppFacade.getInstance().SendNotification(noticeConst, ht);
            return true;
        }
        return false;
    }
    /// <summary>
    /// 显示界面传值
    /// </summary>
    /// <param name="Value">装备数据</param>
    /// <param name="noticeConst">通知名</param>
    /// <param name="operateType">操作类型</param>
    public void showWindow(ToolVO Value, string noticeConst, int operateType, bool noTitleAndDes = false)
    {
        data = Value;
        show();
        this.operateType = operateType;
        this.noticeConst = noticeConst;
        this.noTitleAndDes = noTitleAndDes;
        // setUI writes into itemImage, itemNameText and numInput, which initUI creates, so it is
        // deferred by 0.1 seconds. Invoke finds the method by its string name, so renaming setUI
        // breaks this call.
        Invoke("setUI", 0.1f);
    }

    /// <summary>
    /// 设置ui
    /// </summary>
    private void setUI()
    {
        itemImage.Value = data;
        itemNameText.text = ToolUtil.getItemNameWithColor(data);
        // Each showing starts the quantity at 1.
        numInput.text = 1;
        if (desLabel != null)
            desLabel.text = data.des;
    }

    /// <summary>
    /// 确认按钮
    /// </summary>
    /// <param name="gameObject"></param>
    private void onBtnClick(GameObject gameObject)
    {
        // A zero count sends nothing and leaves the window open.
        if (numInput.text == 0) return;
        Hashtable ht = new Hashtable();
        ht["index"] = data.index;
        ht["id"] = data.id;
        // count is the chosen quantity rather than the stack size. isSingleItem uses the same
        // three keys, so both paths send the same message shape.
        ht["count"] = numInput.text;
        AppFacade.getInstance().SendNotification(noticeConst, ht);
        destroy();
    }

    /// <summary>
    /// 取消按钮
    /// </summary>
    /// <param name="gameObject"></param>
    private void onCancelBtnClick(GameObject gameObject)
    {
        destroy();
    }

    /// <summary>
    /// 规范输入框的值，不小于1，不大于背包里的数量
    /// </summary>
    private void clampInputValue()
    {
        // Keeps the value within [1, counts]: 0 becomes 1, and 40 with counts 25 becomes 25.
        numInput.text = (int)Mathf.Clamp(numInput.text, 1, data.counts);
    }

    /// <summary>
    /// 删除窗口
    /// </summary>
    public override void destroy()
    {
        // Each custom button is disposed and its field set to null, so a second destroy skips it;
        // base.destroy runs last.
        if (add != null)
        {
            add.dispose();
            add = null;
        }
        if (reduce != null)
        {
            reduce.dispose();
            reduce = null;
        }
        if (batchAdd != null)
        {
            batchAdd.dispose();
            batchAdd = null;
        }
        base.destroy();
    }

    /// <summary>
    /// Lazily builds one GameObject named FW_ApplyAndTakeOut carrying this component and keeps it
    /// in the static instance. Later calls return that same component while the field is non-null.
    /// </summary>
    public static PutInAndTakeOut getInstance()
    {
        if (instance == null)
        {
            GameObject gameObject = new GameObject();
            instance = gameObject.AddComponent<PutInAndTakeOut>();
            gameObject.name = "FW_ApplyAndTakeOut";
        }
        return instance;
    }
}
