/*
 * Builds a checkbox out of a background sprite, a checkmark sprite, a label and a collider in
 * Start. Selection is driven by UICheckbox. Setting groupName joins a ButtonGroup, so a click
 * clears the other members before selecting this one. Text and colour changes are queued and
 * applied in Update. ComboBoxItem pairs a display label with any data object.
 */
using UnityEngine;
using AssemblyCSharp;

public class CheckDots : MonoBehaviour {

    /// <summary>
    /// These delegates are subscribed once in createChildren, so they must be assigned before Start
    /// to take effect.
    /// </summary>
    public UICheckbox.OnStateChange onStateChange;
    public string styleName = "CheckDots";
    public UIEventListener.VoidDelegate onClick;
    public UIEventListener.VoidDelegate onComplete;

    /// <summary>
    /// Holds the requested state until the UICheckbox exists, which copies it when it is created.
    /// </summary>
    private bool selected = false;
    private string _groupName;
    private int _depth = 3;
    private bool isCreate = false;
    public bool isLabelLeft = false;

    public UILabel label;
    protected BoxCollider collider;
    private UICheckbox checkBox;
    private UISprite bg;
    private UISprite fg;

    Color c = Color.white ;

    private bool isChange;
    private string txt;

    void Start()
    {
        createChildren();
    }

    protected void createChildren()
    {
        GameObject v_tempParent = gameObject;

        gameObject.transform.localScale = new Vector3(1, 1, 1);

        UISprite s = NGUITools.AddWidget<UISprite>(v_tempParent);
        s.name = "Background";
        s.atlas = MyUISettings.atlas;
        s.depth = _depth;

        s.spriteName = Style.getValue(styleName, "normal");
        s.MakePixelPerfect();

        bg = s;

        fg = NGUITools.AddWidget<UISprite>(v_tempParent);
        fg.name = "Checkmark";
        fg.atlas = MyUISettings.atlas;
        fg.depth = _depth + 1;
        fg.spriteName = Style.getValue(styleName, "selected");
        fg.MakePixelPerfect();
        #region "创建Label"
        label = UICreate.createLabel(v_tempParent, txt, 20, 0, 0, 30, 20);
        label.effectStyle = UILabel.Effect.None;
        label.SetDimensions(50, 18);
        label.depth = _depth + 2;
        label.name = "Label";
        #endregion

        collider = v_tempParent.AddComponent<BoxCollider>();
        // This starting hit area is 1.5× the background; setData replaces it once text or colour
        // is set.
        collider.size = new Vector3(bg.width * 1.5f, bg.height * 1.5f, 1f);

        checkBox = v_tempParent.AddComponent<UICheckbox>();
        checkBox.checkSprite = fg;
        checkBox.isChecked = selected;

        checkBox.onStateChange += onStateChange;

        UIEventListener l = UIEventListener.Get(gameObject);
        // onClick is added before onChange, so the caller's handler runs before the group logic.
        l.onClick += onClick;
        l.onClick += onChange;
        isCreate = true;
        if (onComplete != null)
        {
            onComplete(gameObject);
        }
    }

    public void setLabelColor(Color c) {
        this.c = c ;
        isChange = true ;
    }

    /// <summary>
    /// Keeps the fixed layering: background at d, checkmark at d + 1, label at d + 2.
    /// </summary>
    public void setDepth(int d) {
        _depth = d;
        if (bg != null)
        {
            bg.depth = _depth;
        }
        if (fg != null)
        {
            fg.depth = _depth + 1;
        }
        if (label != null)
        {
            label.depth = _depth + 2;
        }
    }

    /// <summary>
    /// The sound plays on every click. In a group the state is forced true after the reset, so
    /// clicking an already checked box keeps it checked rather than clearing the group.
    /// </summary>
    void onChange(GameObject gameobject)
    {
        AudioUtil.playClickBtnSound();
        if (groupName != null)
        {
            bool v_tempState = Selected;
           ButtonGroup.getGroup(groupName).reset();
           if (!v_tempState)
            {
                v_tempState = true;
            }
            Selected = v_tempState;
        }
    }

    /// <summary>
    /// Assigning the current name does nothing; a new name removes this box from its old group
    /// before adding it to the new one.
    /// </summary>
    public string groupName
    {
        get { return _groupName; }
        set
        {
            if (_groupName == value) return;
            if (_groupName != null) ButtonGroup.getGroup(_groupName).reomve(this);
            _groupName = value;
            ButtonGroup.getGroup(_groupName).add(this);
        }
    }

    public bool Selected
    {
        // Before Start this reads false even if the setter was called, because only the UICheckbox
        // is consulted.
        get { return checkBox == null? false : checkBox.isChecked; }
        set
        {
            selected = value;            
            if(checkBox != null) checkBox.isChecked = selected;
        }
    }

    public void setLocation(int x, int y, int z = 0) {
        gameObject.transform.localPosition = new Vector3(x, y, z);
    }

    public void setText(string txt) {
        this.txt = txt ;
        isChange = true ;
    }

    /// <summary>
    /// Widens the hit area to cover both the box and the label. With a label 50 wide and a
    /// background 20 wide, the width is 85 and the centre x is 85/2 - 10 - 3 = 29 using integer
    /// division.
    /// </summary>
    private void setData()
    {
        if (label)
        {
            label.text = txt ;
            label.autoResizeBoxCollider = true;
        }
        label.color = c;
        if (collider)
        {
            collider.size = new Vector3(label.width + bg.width+15, label.height + 5);
            int x = (label.width + bg.width+15) / 2 - bg.width / 2 - 3;
            collider.center = new Vector3(x, 0);
        }
        isChange = false;
    }

    //显示创建带Lable的控件
    //isHead ---true 创建控件在Label左边
    //isHead ---false 创建控件在Label右边
    public void SetSpriteAndLable(string iconName, string labelStr , bool isHead=false)
    {
        // Before Start only the text is stored, and createChildren uses it for the label; the icon
        // is added only when the box already exists.
        txt = labelStr;
        
            if (isCreate)
            {
                UISprite s = UICreate.createUISprite(gameObject, iconName, 0, 0, null, null);
                Vector3 pos;
                if (isHead)
                {
                    pos = new Vector3(bg.width + 10, 0);
                    s.transform.localPosition = pos;
                    label.text = labelStr;
                    label.transform.localPosition = new Vector3(pos.x / 2 +s.width -10, 0 );                  
                }
                else 
                {
                    pos = new Vector3(bg.width, 0);
                    label.text = labelStr;
                    label.transform.localPosition = pos;
                    // The icon is placed after the label by estimating 5 units per character of
                    // text.
                    s.transform.localPosition = new Vector3(pos.x + label.text.Length *5, 0);
                }                
            }       
    }

    public void SetLabelPos(int x,int y)
    {
        if(label != null)
        label.transform.localPosition = new Vector3(x, y, 0);
    }

    /// <summary>
    /// Applies pending text and colour once, because setData clears isChange.
    /// </summary>
    void Update()
    {
        if (isChange) setData();
    }

    /// <summary>
    /// Leaves the group so a destroyed box no longer takes part in later resets.
    /// </summary>
    void OnDestroy()
    {
        if (_groupName != null) ButtonGroup.getGroup(_groupName).reomve(this);
    }   
}

public class ComboBoxItem
{
    string _label;
    object _data;

    public ComboBoxItem(string str, object v)
    {
        _label = str;
        _data = v;
    }

    public string label
    {
        set { _label = value; }
        get { return _label; }
    }
    public object data
    {
        set { _data = value; }
        get { return _data; }
    }

    /// <summary>
    /// A plain method, not an override of ToString, so ordinary string conversion of an item does
    /// not use the label.
    /// </summary>
    public string toString()
    {
        return _label;
    }
}
