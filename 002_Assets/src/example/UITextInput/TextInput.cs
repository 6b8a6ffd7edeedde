/*
 * Wraps an NGUI UIInput together with a background sprite and a label, all created in Start.
 * createChildren builds them from the current style fields, hooks onTextChange into the input's
 * change list and adds a collider sized from w and h. The size, text, label position, pivot and
 * overflow setters only store values and set isChange. Update then runs changeSize, which resizes
 * and places the label and background and rewrites the label text. setDepth applies at once and
 * keeps the label one level above the background. Subclasses override createChildren and call the
 * base version first.
 */
using UnityEngine;
public class TextInput : MonoBehaviour
{
	/// <summary>
	/// 样式名
	/// </summary>
    public string styleName = "TextInput";
    public UIEventListener.VoidDelegate onChange;
    protected UISlicedSprite bg;
    public UILabel label;
	protected float padding = 6;
    /// <summary>
    /// 控件最大可输字符数目 可能小于maxBytes
    /// </summary>
    public int maxChars = 1000;
    /// <summary>
    /// 控件最大可输字节数目
    /// </summary>
    public int maxBytes = 0;
    protected BoxCollider collider;
    /// <summary>
    /// Stored by setText and written to the label in createChildren and changeSize.
    /// </summary>
    private string text = "";
    private UIWidget.Pivot pivotlabel = UIWidget.Pivot.TopLeft;
    private UILabel.Overflow over = UILabel.Overflow.ShrinkContent;
    private bool isChange;
    private int w;
    private int h;
    private int depth = 0;

    /// <summary>
    /// 输入框字体大小
    /// </summary>    
	public int fontSize = 18;
    /// <summary>
    /// 输入框背景开关
    /// </summary>
    public bool ishowbg = true;
    public UIInput uiInput;
    public EventDelegate.Callback onTextChange;

    /// <summary>
    /// 用于多行输入时限制最大行数
    /// </summary>
    public int maxLines = 0;

    /// <summary>
    /// Label position used by changeSize for every pivot except Top; it stays (0,0) until SetLabPos
    /// is called.
    /// </summary>
    Vector2 labPos;

    void Start()
    {
        createChildren();
    }

    /// <summary>
	/// 创建子容器
	/// </summary>
    protected virtual void createChildren()
    {
        GameObject go = this.gameObject;
        this.gameObject.transform.localScale = new Vector3(1, 1, 1);
        bg = NGUITools.AddWidget<UISlicedSprite>(go);
        bg.name = "Background";
        bg.atlas = MyUISettings.atlas;
        bg.spriteName = Style.getValue(styleName, "upSkin");
        bg.spriteName = "btnsmall_kuang";
        bg.pivot = UIWidget.Pivot.TopLeft;
        bg.transform.localPosition = new Vector3(0, -2, 0);
        bg.gameObject.SetActive(ishowbg);

        label = NGUITools.AddWidget<UILabel>(go);//添加label
        label.bitmapFont = MyUISettings.font;
        label.pivot = UIWidget.Pivot.TopLeft;
        label.overflowMethod = over;
        label.transform.localPosition = new Vector3(padding, -7.6f, -0.1f);
		label.supportEncoding = false;
        // Starts at 400 - 2 * 6 = 388; changeSize replaces it with w - 2 * padding.
        label.width = Mathf.RoundToInt(400 - padding * 2f);
        label.text = text;
        label.transform.localScale = FontConfig.normal_size;
        // Uses the w and h set before Start. Example: w 200 and h 40 with the label at (6, -7.6)
        // truncate to 6 and -7, giving 194x33.
        label.SetDimensions(w - (int)label.transform.localPosition.x, h + (int)label.transform.localPosition.y);
        label.maxLineCount = maxLines;
        label.effectStyle = UILabel.Effect.None;
        label.effectColor = new Color(0, 0, 0, 255);
        label.fontSize = fontSize;

        uiInput = this.gameObject.AddComponent<UIInput>();
        uiInput.label = label;
        uiInput.maxBytes = maxBytes;
        uiInput.characterLimit = maxChars;

        // These run after fontSize was applied, so the label ends up grey at size 24.
        uiInput.label.color = new Color(130 / 255f, 130 / 255f, 130 / 255f);
        uiInput.label.fontSize = 24;
        // Only a callback assigned before Start is hooked into the input.
        if (onTextChange != null)
        {
            EventDelegate del = new EventDelegate(onTextChange);
            uiInput.onChange.Add(del);
        }


		collider = NGUITools.AddWidgetCollider(this.gameObject);
		// Centred at (w/2, -h/2) to cover the top-left anchored background; integer division turns
		// w 201 into a centre of 100.
		collider.center = new Vector3(w / 2, -h / 2, 1);
		collider.size = new Vector3(w, h, 1);

		// Applies any depth stored by an earlier setDepth to the new widgets.
		setDepth(depth);
    }
    /// <summary>
    /// 设置深度
    /// </summary>
    /// <param name="d"></param>
    public void setDepth(int d)
    {
        depth = d;
        if (this.bg != null)
        {
            bg.depth = d;
        }
        if (this.label != null)
        {
            // One level above the background so the text draws over it.
            this.label.depth = d + 1;
        }
    }

    /// <summary>
    /// 设置大小
    /// </summary>
    /// <param name="w">Width.</param>
    /// <param name="h">Height.</param>
    public void setSize(int w, int h)
    {
        this.w = w;
        this.h = h;
        isChange = true;
    }

    /// <summary>
    /// 设置控件位置
    /// </summary>
    /// <param name="x"></param>
    /// <param name="y"></param>
    public void setLocation(int x, int y, int z = 0)
    {
        this.gameObject.transform.localPosition = new Vector3(x, y, z);
    }

    /// <summary>
    /// 设置label位置
    /// </summary>
    /// <param name="pos"></param>
    public void SetLabPos(Vector3 pos)
    {
        labPos = pos;
        isChange = true;
    }

    /// <summary>
    /// 对Label属性text赋值
    /// </summary>
    /// <param name="txt"></param>
    public void setText(string txt)
    {
        this.text = txt;
        isChange = true;
    }

    /// <summary>
    /// input组内Label值（即作为Input控件的Value值）
    /// </summary>
    public string Value
    {
        get
        {
            // Both directions go through uiInput, which exists only after Start.
            return uiInput.value;
        }
        set
        {
            this.label.text = value;
            uiInput.value = value;
        }
    }

    /// <summary>
    /// 流失截取方式
    /// </summary>
    /// <param name="over"></param>
    public void SetoverflowMethod(UILabel.Overflow over)
    {
        this.over = over;
        isChange = true;
    }

    /// <summary>
    /// 获取label值（初始值）
    /// </summary>
    /// <returns></returns>
    public string getText()
    {
        if (this.label == null) return "";
        return label.text;
    }

    /// <summary>
    /// 返回label
    /// </summary>
    /// <returns></returns>
    public UILabel GetLabel()
    {
        if (label != null) return label;
        return null;
    }

    /// <summary>
    /// 改变大小
    /// </summary>
    private void changeSize()
    {
        // Before Start the label is missing. isChange then stays set, so the resize runs on a
        // later Update.
        if (label == null) return;
        label.width = Mathf.RoundToInt(w - padding * 2);//赋值label宽度为输入宽度
        label.pivot = pivotlabel;//位置
        label.overflowMethod = over;//流失截取
        if (pivotlabel == UIWidget.Pivot.Top)
        {
            // A Top pivot centres the label horizontally, so w 200 gives x 100, with the label 9
            // units down.
            label.transform.localPosition = new Vector3(w / 2f, -9, -0.1f);
        }
        else
        {
            label.transform.localPosition = labPos;
        }
        // Same sizing as in createChildren but with the current position; the background takes the
        // full w x h.
        label.SetDimensions(w - (int)label.transform.localPosition.x, h + (int)label.transform.localPosition.y);//输入框label赋值维度
        bg.SetDimensions(w, h);
        int ggggg = NGUITools.CalculateNextDepth(this.gameObject);
        label.text = text;//赋值标签文本
        label.MakePixelPerfect();
        isChange = false;
    }



    /// <summary>
    /// 过滤输入特殊字符
    /// </summary>
    /// <returns></returns>
    private char CheckInput(string NowText, char nextChar)
    {
        // Filtering is delegated to ChatUtil using maxChars.
        return ChatUtil.CheckInput(this.maxChars, NowText, nextChar);
    }

    /// <summary>
    /// 设置标签标心点
    /// </summary>
    public void chatLabelPivot(UIWidget.Pivot pivot)
    {
        pivotlabel = pivot;
        isChange = true;
    }

    void OnInputChanged()
    {
        // Passes this GameObject to onChange when one is assigned.
        if (onChange != null) onChange(this.gameObject);
    }

    void Update()
    {
        if (isChange)
        {
            changeSize();
        }
    }
}
