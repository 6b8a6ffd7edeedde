/*
 * Lets the player choose how many of one item to sell, from 1 up to the item's count, by dragging
 * a slider or pressing minus and plus buttons. SetData must be called first: it stores the item
 * and then builds every widget, and the slider's number of steps comes from that item's count. The
 * slider callback and both buttons all write sellCount, the public field that holds the choice.
 * Only the slider callback rewrites the number shown on the slider thumb.
 */
using UnityEngine;
using AssemblyCSharp;

public class SliderNumber : MonoBehaviour
{
    /// <summary>
    /// Chosen quantity to sell; InitUI resets it to 1 after building the widgets.
    /// </summary>
    public double sellCount = 1;

    private ToolVO _data;

    private CustomInlayButton btnsub;
    private CustomInlayButton btnadd;
    private UISlider slider;
    private double step;
    private UILabel numLab;
    /// <summary>
    /// Upper limit for sellCount: the item's count, truncated to an int.
    /// </summary>
    private int SliderCount;
    private UILabel numText;
    private Auction_NumTextInput priceInput;

    /// <summary>
    /// 设置数据
    /// </summary>
    /// <param name="data"></param>
    public void SetData(ToolVO data)
    {
        this._data = data;
        InitUI();
    }

    private void InitUI()
    {
        //文字----出售物品数量：
        UILabel l = UICreate.createLabelType(gameObject, LanUtil.getValue(LanUtil.getValue(310188)), 124, 440, -70, 100, 30, 25);

        //滑条
        slider = UICreate.createSlider(gameObject, 493, -135, 210, 32, 0.5f, "CheckBox_defaultImage", "Set_danxuan", 1);
        UIAtlasImage sliderImage = UICreate.createUIAtlasImage(slider.thumb.gameObject,
            UrlManager.ModuleAtlasPath("auction", "jy_qipao"), 0, 30, 50, 50);
        SliderCount = (int)_data.counts;
        // With a count of 4 the slider gets 4 steps, and step becomes 0.25.
        slider.numberOfSteps = SliderCount;
        step = 1 / (double)slider.numberOfSteps;
        sliderImage.setDepth(1);
        sliderImage.setSize(60, 40);
        numLab = UICreate.createLabel(sliderImage.gameObject, "0", 0, 4, 100, 30, 20);
        numLab.pivot = UIWidget.Pivot.Center;
        numLab.transform.localPosition = new Vector2(0, 5);

        //滑动条赋默认值为0
        slider.value = 0;
        //添加滑条回调
        slider.onChange.Add(new EventDelegate(ChangeSellNumber));

        //减号按钮
        btnsub = UICreate.createCustomInlayButton(gameObject, "btnSub", "btnsmall_sub",
            "btnsmall_sub", "", 359, -135, new UIEventListener.VoidDelegate(SubCount), "MyUISettings", false);
        //加号按钮
        btnadd = UICreate.createCustomInlayButton(gameObject, "btnAdd", "btnsmall_add",
            "btnsmall_add", "", 622, -135, new UIEventListener.VoidDelegate(AddCount), "MyUISettings", false);
        btnsub.onPress = new UIEventListener.BoolDelegate(ButtonPress);
        btnadd.onPress = new UIEventListener.BoolDelegate(ButtonPress);

        //滑动条前景图片
        UISprite btnbg = UICreate.createUISprite(gameObject, "bar_fg_1", 488, -135);
        btnbg.SetDimensions(195, 28);
        slider.foregroundWidget = btnbg;

        //滑动条背景图片
        UIAtlasImage panelbg = UICreate.createUIAtlasImage(gameObject,
            UrlManager.ModuleAtlasPath("setting", "s-huawen"), 490, -135, 50, 50);
        panelbg.setSize(230, 40);
        panelbg.setBoxColliderPro(Vector3.zero, Vector3.zero);
        panelbg.setDepth(5);
        
        //默认数量默认为1
        sellCount = 1;
    }

    private void AddCount(GameObject go)
    {
        // Plus stops at SliderCount and shows a floating message instead of going higher.
        if (sellCount >= SliderCount)
        {
            //拍卖行--出售不能超过至多可出售数量
            FloatTextControl.addCenterMulti(LanUtil.getValue(LanUtil.getValue(310189)));
            return;
        }
        sellCount += 1;
        // Maps the count onto the slider so that 1 is 0 and SliderCount is 1; with SliderCount 5,
        // going from 2 to 3 sets the value to 2/4 = 0.5.
        slider.value = (float)((sellCount - 1) / (SliderCount - 1));

    }

    private void SubCount(GameObject go)
    {
        // Minus stops at 1, the smallest count that can be sold.
        if (sellCount <= 1)
        {
            //拍卖行--出售数量不能少于1
            FloatTextControl.addCenterMulti(LanUtil.getValue(LanUtil.getValue(310190)));
            return;
        }
        sellCount -= 1;
        //计算滑条的值
        slider.value = (float)((sellCount - 1) / (SliderCount - 1));
    }

    private void ButtonPress(GameObject go, bool state)
    {
        // Both buttons share this handler: it tints the pressed button's sprite yellow while held
        // and restores white on release.
        if (state)
        {
            go.GetComponent<UISprite>().color = new Color(1, 1, 0.5f);
        }
        else
        {
            go.GetComponent<UISprite>().color = Color.white;
        }
    }

    //滑动条改变，数量也要相应的作出处理
    private void ChangeSellNumber()
    {
        // Turns the slider position back into a count: position divided by step, truncated, plus
        // one, capped at SliderCount. With SliderCount 4 (step 0.25), a value of 0.5 gives 2 + 1 =
        // 3, a value of 1 gives 5 capped to 4, and a value of 0 gives 1.
        sellCount = slider.value / step;
        if (slider.value == 0)
        {
            sellCount = 1;
        }
        if (slider.value > 0)
        {
            sellCount = (int)sellCount + 1;
            if (sellCount > SliderCount)
            {
                sellCount = SliderCount;
            }
        }
        numLab.text = sellCount.ToString();
    }
}
