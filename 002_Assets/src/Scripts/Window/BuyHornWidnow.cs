/*
 * Popup for choosing how many horns to buy. The add, reduce and batch-add buttons change a number
 * field that starts at 1. The send button posts that number as the "sBuyHorn" notification and
 * closes the window. getInstance creates the window object once and then reuses it, and OnStart
 * builds its UI.
 */
using UnityEngine;
using AssemblyCSharp;

public class BuyHornWidnow : Window
{
    public static BuyHornWidnow instance;
    private UILabel lblTitle;
    private CustomInlayButton add;
    private CustomInlayButton reduce;
    private CustomInlayButton batchAdd;
    private NumTextInput numInput;

    protected override void OnStart()
    {
        setBGStyle("cellbg1");
        initUI();
        z = -700;

        updateReaderQ(3510);
    }

    public void showWindow()
    {
        show();
    }

    private void initUI()
    {
        #region 初始部分
        // The content is shifted up by 107 so the controls placed at y -200 and -258 fall inside
        // the 345×191 frame.
        setSize(345, 191);
        content.transform.localPosition = new Vector3(0, 107);
        #endregion


        #region 添加按钮初始内容
        add = UICreate.createCustomInlayButton(content, "add", "add", "add", "", 195, -200, onBtnClick, "mall");
        add.setSize(35, 35);
        add.setDepth(2);

        numInput = UICreate.CreateNumTextInput(content, "numInput", 95, 25, 77, -200, clampInputValue);
        numInput._depth = 2;
        // The count starts at 1, and the reduce button never takes it below 1.
        numInput.text = 1;
        numInput.setMax(999);

        reduce = UICreate.createCustomInlayButton(content, "reduce", "reduce", "reduce", "", 55, -200, onBtnClick, "mall");
        reduce.setSize(35, 35);
        reduce.setDepth(2);

        batchAdd = UICreate.createCustomInlayButton(content, "batchAdd", "batchAdd", "batchAdd", "", 265, -200, onBtnClick, "mall");
        batchAdd.setText(LanUtil.getValue(100929));
        batchAdd.setSize(90, 35);
        batchAdd.setTextlabelPosition(Vector3.zero);
        batchAdd.setTextlabelColor(Color.white);
        batchAdd.setDepth(2);
        #endregion

        #region 选择按钮初始化内容
        Button send = UICreate.createButton(content, "button", 0, 0, 154, 56, 28);
        send.setText(LanUtil.getValue("100928"));
        send.setLocation(170, -258, -10);
        send.onClick = onBtnClick;
        #endregion



    }


    private void clampInputValue()
    {

    }

    private void onBtnClick(GameObject go)
    {
        // Buttons are told apart by their GameObject name; for the three adjust buttons this is
        // the name passed to createCustomInlayButton.
        switch (go.name)
        {
            case "add":
                numInput.text += 1;
                break;
            case "reduce":
                if (numInput.text > 1) numInput.text -= 1;
                break;
            case "batchAdd":
                // Batch add raises the count by 10 per click, for example 1 → 11 → 21.
                numInput.text += 10;
                break;
            case "mybutton":
                // The chosen count travels with the notification, and then this window is
                // destroyed.
                AppFacade.getInstance().SendNotification("sBuyHorn", numInput.text);
                destroy();
                break;
            default:
                break;
        }
    }



    public static BuyHornWidnow getInstance()
    {

        // The object is built only on the first call; later calls return the same component while
        // the static field still holds it.
        if (instance == null)
        {
            GameObject go = new GameObject();
            instance = go.AddComponent<BuyHornWidnow>();
            go.name = "ToolUseWindow";
        }
        return instance;
    }

}
