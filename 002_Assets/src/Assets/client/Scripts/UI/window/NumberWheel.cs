/*
 * A modal window with three vertically scrolling digit wheels for hundreds, tens and ones, used to
 * pick a number clamped between a minimum and a maximum. getInstance lazily creates the single
 * instance. showWindow stores the bounds and the confirm and close callbacks in fields, several of
 * them static, and then calls show. OnStart builds the wheels, then SetData springs them to the
 * digits of maxNumber and seeds selectValue. Each finished drag wraps a wheel that has passed 9
 * back to 0 and, half a second later, changePage reads the panel offsets back into the clamped
 * static selectValue. The confirm button runs callback and then destroy, which runs closeBack and
 * clears all static state.
 */
using UnityEngine;

public class NumberWheel : Window
{
	public delegate void ConfirmCallback ();

    private int maxNumber;
    private int minNumber;
    /// <summary>
    /// The current choice. It is static, and it keeps its value until destroy sets it back to 0.
    /// </summary>
    public static int selectValue;

    public static ConfirmCallback callback;
    public static ConfirmCallback closeBack;

    public static NumberWheel instance;

    private GameObject leftPanel;//left
    private GameObject leftGrid;//left
    private GameObject middlePanel;//middle
    private GameObject middleGrid;//middle
    private GameObject rightPanel;//right
    private GameObject rightGrid;//right

    private Button sureBtn;


    private UISprite wheelBg;

    private UIPanel uipLeft;
    private UIPanel uipMiddle;
    private UIPanel uipRight;

    public NumberWheel()
    {
        isDispose = true;
    }

    protected override void OnStart()
    {
        gameObject.name = "numberWheel";
        initUI();
        SetData();
    }
    /// <summary>
    /// The window is offset by half of the 325 by 225 size set in initUI, left by w/2 and up by
    /// h/2.
    /// </summary>
    protected override void OnLaterStart()
    {
        base.OnLaterStart();
        updateReaderQ(3510);
        setPanelLocation(new Vector3(0, 0, -150));
        setLocation(-w / 2, h / 2, -400);

    }

    /// <summary>
    /// For each wheel, the panel is parented to content before its resetLocation call, because that
    /// call sets local positions and builds the grid under the panel.
    /// </summary>
    private void initUI()
    {
        setSize(325, 225);

        setBGStyle("cellbg1");

        leftPanel = new GameObject();
        leftPanel.transform.parent = content.transform;
        // Adding UIScrollView also adds the UIPanel that resetLocationLeft and the depth line
        // below fetch.
        UIScrollView sc = leftPanel.AddComponent<UIScrollView>();
        sc.movement = UIScrollView.Movement.Vertical;
        leftPanel.name = "leftPanel";
        resetLocationLeft();
        leftPanel.GetComponent<UIPanel>().depth = getParentDepth() + 1;

        middlePanel = new GameObject();
        middlePanel.transform.parent = content.transform;
        sc = middlePanel.AddComponent<UIScrollView>();
        sc.movement = UIScrollView.Movement.Vertical;
        middlePanel.name = "middlePanel";
        resetLocationmiddle();
        middlePanel.GetComponent<UIPanel>().depth = getParentDepth() + 1;

        rightPanel = new GameObject();
        rightPanel.transform.parent = content.transform;
        sc = rightPanel.AddComponent<UIScrollView>();
        sc.movement = UIScrollView.Movement.Vertical;
        rightPanel.name = "rightPanel";
        resetLocationRight();
        rightPanel.GetComponent<UIPanel>().depth = getParentDepth() + 1;
// 轮回背景
        wheelBg = UICreate.createUISprite(content, "defaultBaseboard2", 163, -30, null, null);
		wheelBg.SetDimensions(300, 135);
		wheelBg.depth = 0;
		wheelBg.name = "bgSprite";

		// wheelBg is reused, so the field ends up holding this second sprite. The first sprite
		// stays in the hierarchy.
		wheelBg = UICreate.createUISprite(content, "defaultBaseboard6", 160, -25, null, null);
		wheelBg.SetDimensions(275, 90);
		wheelBg.depth = 0;
		wheelBg.name = "wheelBg";

        sureBtn = UICreate.createButton(content, "button", 0, 0, 154, 56, 28);
		sureBtn.setText(LanUtil.getValue(11));
		sureBtn.setLocation(160, -132, -10);

        sureBtn.name = "sureBtn";
        sureBtn.onClick = onClickHandler;
    }

    /// <summary>
    /// The digits come from maxNumber, so showWindow must have set it before OnStart runs. For
    /// example, 357 splits into hun 3, ten 5 and one 7. The left panel then springs to y = 5 + 80*3
    /// = 245, because digit d sits 80*d further along.
    /// </summary>
    private void SetData()
    {
        int hun = maxNumber / 100;
        int ten = maxNumber % 100 / 10;
        int one = maxNumber % 100 % 10;

        if(leftPanel != null)
            SpringPanel.Begin(uipLeft.gameObject, new Vector3(30, 5 + 80 * hun, 0), 15f);
        if(middlePanel != null)
            SpringPanel.Begin(uipMiddle.gameObject, new Vector3(125, 5 + 80 * ten, 0), 15f);
        if(rightPanel != null)
            SpringPanel.Begin(uipRight.gameObject, new Vector3(215, 5 + 80 * one, 0), 15f);
        // Until the user drags, the value reported is maxNumber itself.
        selectValue = maxNumber;
    }

    /// <summary>
    /// callback runs before destroy, so it can still read selectValue before destroy zeros it.
    /// </summary>
    private void onClickHandler(GameObject go)
    {
		if(callback != null)
		{
			callback();
		}
        destroy();
    }

    private void resetLocationLeft()
    {
        leftPanel.transform.localPosition = new Vector3(35, 5, 0);
        leftPanel.transform.localScale = Vector3.one;
        uipLeft = leftPanel.GetComponent<UIPanel>();
        uipLeft.clipping = UIDrawCall.Clipping.SoftClip;
        uipLeft.baseClipRegion = new Vector4(33, -30, 74, 82);
        uipLeft.clipSoftness = new Vector2(1f, 1f);

        // A vertical grid with cells 80 high. This spacing is why every offset in the class is 5 +
        // 80*digit.
        leftGrid = new GameObject();
        UIGrid gid = leftGrid.AddComponent<UIGrid>();
        gid.cellWidth = 70;
        gid.cellHeight = 80;
        gid.arrangement = UIGrid.Arrangement.Vertical;
        leftGrid.name = "leftGrid";
        leftGrid.transform.parent = leftPanel.transform;
        leftGrid.transform.localPosition = new Vector3(0, -30, -1);
        leftGrid.transform.localScale = Vector3.one;

        // UICenterOnChild snaps the nearest digit to the centre when a drag ends, so the panel
        // settles near one of the 5 + 80*i offsets that changePage matches.
        UICenterOnChild cen = leftGrid.AddComponent<UICenterOnChild>();
        UIScrollView scroll = leftPanel.GetComponent<UIScrollView>();
        scroll.onDragFinished += DragFinishedEvent;
        // Each wheel holds digits 0 to 9.
        for (int i = 0; i < 10; i++)
        {
            //left
            CreateNumberWheel(leftGrid, leftPanel, i.ToString());
        }

    }
    private void resetLocationmiddle()
    {
        middlePanel.transform.localPosition = new Vector3(125, 5, 0);
        middlePanel.transform.localScale = Vector3.one;
        uipMiddle = middlePanel.GetComponent<UIPanel>();
        uipMiddle.clipping = UIDrawCall.Clipping.SoftClip;
        uipMiddle.baseClipRegion = new Vector4(33, -30, 74, 82);
        uipMiddle.clipSoftness = new Vector2(1f, 1f);

        middleGrid = new GameObject();
        UIGrid gid = middleGrid.AddComponent<UIGrid>();
        gid.cellWidth = 70;
        gid.cellHeight = 80;
        gid.arrangement = UIGrid.Arrangement.Vertical;
        middleGrid.name = "middleGrid";
        middleGrid.transform.parent = middlePanel.transform;
        middleGrid.transform.localPosition = new Vector3(0, -30, -1);
        middleGrid.transform.localScale = Vector3.one;

        UICenterOnChild cen = middleGrid.AddComponent<UICenterOnChild>();
        UIScrollView scroll = middlePanel.GetComponent<UIScrollView>();
        scroll.onDragFinished += DragFinishedEvent;
        for (int i = 0; i < 10; i++)
        {
            //middle
            CreateNumberWheel(middleGrid, middlePanel, i.ToString());
        }

    }
    private void resetLocationRight()
    {
        rightPanel.transform.localPosition = new Vector3(215, 5, 0);
        rightPanel.transform.localScale = Vector3.one;
        uipRight = rightPanel.GetComponent<UIPanel>();
        uipRight.clipping = UIDrawCall.Clipping.SoftClip;
        uipRight.baseClipRegion = new Vector4(33, -30, 74, 82);
        uipRight.clipSoftness = new Vector2(1f, 1f);

        rightGrid = new GameObject();
        UIGrid gid = rightGrid.AddComponent<UIGrid>();
        gid.cellWidth = 70;
        gid.cellHeight = 80;
        gid.arrangement = UIGrid.Arrangement.Vertical;
        rightGrid.name = "rightGrid";
        rightGrid.transform.parent = rightPanel.transform;
        rightGrid.transform.localPosition = new Vector3(0, -30, -1);
        rightGrid.transform.localScale = Vector3.one;

        UICenterOnChild cen = rightGrid.AddComponent<UICenterOnChild>();
        UIScrollView scroll = rightPanel.GetComponent<UIScrollView>();
        scroll.onDragFinished += DragFinishedEvent;
        for (int i = 0; i < 10; i++)
        {
            //right
            CreateNumberWheel(rightGrid, rightPanel, i.ToString());
        }

    }

    private void CreateNumberWheel(GameObject parent, GameObject panel, string num)
    {
        GameObject o = UICreate.createGameObject(parent, 0, 0, 0);
        o.name = num;
        // The collider is offset to x 31 to match the Left-pivoted 70-wide background sprite.
        o.transform.localPosition = new Vector3(0, 32, 0);
        BoxCollider b = o.AddComponent<BoxCollider>();
        b.size = new Vector3(70, 80, 0);
        b.center = new Vector3(31, 0, 0);

		UISlicedSprite s = UICreate.createSlicedSprite(o, "wheelBg", MyUISettings.atlas3, 0, 0, -0.01f, 0);
		s.name = "bg";
		s.pivot = UIWidget.Pivot.Left;
		s.SetDimensions(70, 80);
		s.transform.localPosition = Vector3.zero;

        UILabel lab = UICreate.createLabel(o, num, 18, 0, 100, 30, 20);
        lab.fontSize = 50;

        // This links drags that start on a digit to the wheel's scroll view, so the user can
        // scroll by dragging the numbers themselves.
        UIDragScrollView drag = o.AddComponent<UIDragScrollView>();
        drag.scrollView = panel.GetComponent<UIScrollView>();

    }

    void DragFinishedEvent()
    {
        // Digit 9 sits at y = 5 + 80*9 = 725. A panel dragged to 735 or beyond is sprung back to y
        // 5, which is digit 0, so the wheel wraps around.
        if (leftPanel.transform.localPosition.y >= 735)
            SpringPanel.Begin(uipLeft.gameObject, new Vector3(35, 5, 0), 25f);

        if (middlePanel.transform.localPosition.y >= 735)
            SpringPanel.Begin(uipMiddle.gameObject, new Vector3(125, 5, 0), 25f);

        if (rightPanel.transform.localPosition.y >= 735)
            SpringPanel.Begin(uipRight.gameObject, new Vector3(215, 5, 0), 25f);
		
		// The read is delayed 0.5 s so the spring and centring motion can settle before the
		// offsets are read.
		Invoke("changePage", 0.5f);

    }
    /// <summary>
    /// 选择页面
    /// </summary>
    private void changePage()
    {
        Transform leftTrans = leftPanel.transform;
        float leftY = DataUtils.absFloat(leftTrans.localPosition.y);
        Transform middleTrans = middlePanel.transform;
        float middleY = DataUtils.absFloat(middleTrans.localPosition.y);
        Transform rightTrans = rightPanel.transform;
        float rightY = DataUtils.absFloat(rightTrans.localPosition.y);

        int hun = 0;
        int ten = 0;
        int one = 0;
        int val = 0;
        for (int i = 0; i <= 9; i++)
        {
            // A digit matches when the panel offset is within 5 units of 5 + 80*i. If no digit
            // matches, for example while a panel is still moving, that place stays 0.
            if (DataUtils.absFloat(DataUtils.absInt(5 + 80 * i) - leftY) < 5f)
            {
                hun = i;
            }
            if (DataUtils.absFloat(DataUtils.absInt(5 + 80 * i) - middleY) < 5f)
            {
                ten = i;
            }
            if (DataUtils.absFloat(DataUtils.absInt(5 + 80 * i) - rightY) < 5f)
            {
                one = i;
            }
        }
        // For example, offsets 245, 405 and 5 give 3, 5 and 0, which is 350. With a maxNumber of
        // 200, selectValue becomes 200.
        val = hun * 100 + ten * 10 + one;
        selectValue = val;
        if (val > maxNumber)
            selectValue = maxNumber;
        else if (val < minNumber)
            selectValue = minNumber;
    }
    /// <summary>
    /// 注意不处理最大值 最小值相反的情况
    /// </summary>
    /// <param name="max"></param>
    /// <param name="min"></param>
    public void showWindow(int max, int min, ConfirmCallback _callback = null, ConfirmCallback _closeBack = null)
    {
        maxNumber = max;
        minNumber = min;
        // These are static fields, so a later showWindow call replaces the callbacks set by an
        // earlier one.
        callback = _callback;
        closeBack = _closeBack;
        gameObject.name = "numberWheel";
        show();

    }

    private void onCancelBtnClick(GameObject gameObject)
    {
        destroy();
    }

    private void resetAllNumber()
    {
        // Only leftPanel is null-checked. All three panels are created together in initUI, so the
        // other two exist whenever it does.
        if (leftPanel != null)
        {
            leftPanel.transform.localPosition = new Vector3(30, 5, 0);
            UIPanel uipL = leftPanel.GetComponent<UIPanel>();
            uipL.baseClipRegion = new Vector4(33, -30, 74, 82);
            middlePanel.transform.localPosition = new Vector3(125, 5, 0);
            UIPanel uipM = middlePanel.GetComponent<UIPanel>();
            uipM.baseClipRegion = new Vector4(33, -30, 74, 82);
            rightPanel.transform.localPosition = new Vector3(215, 5, 0);
            UIPanel uipR = rightPanel.GetComponent<UIPanel>();
            uipR.baseClipRegion = new Vector4(33, -30, 74, 82);
        }
    }
    public override void destroy()
    {
        // closeBack runs first, while selectValue still holds the choice, and after callback when
        // destroy comes from the confirm button.
        if (closeBack != null)
        {
            closeBack();
        }
        resetAllNumber();
        callback = null;
        closeBack = null;
        selectValue = 0;
        base.destroy();
    }

    /// <summary>
    /// The singleton is created on a fresh GameObject the first time it is requested, and returned
    /// unchanged after that.
    /// </summary>
    public static NumberWheel getInstance()
    {
        if (instance == null)
        {
            GameObject main = new GameObject();
            instance = main.AddComponent<NumberWheel>();
            main.name = "NumberWheel";
        }

        return instance;
    }

}
