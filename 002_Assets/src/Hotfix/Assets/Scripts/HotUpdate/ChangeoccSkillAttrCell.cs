/*
 * Renders one skill-attribute entry in the panel's DragList: skill icon, name, level/max label and
 * a +/- PropertyBar, or a lock description when the skill's level is 0. The bar and the
 * number-input dialog keep the shared ChangeoccManager skillAttrVO.usePoint in step with this
 * cell's bar value. After each change the static onChange callback runs so the panel shows the
 * remaining points again. The bar value is this cell's pending allocation, which GetUsePoint
 * reports to the panel.
 */
using AssemblyCSharp;
using UnityEngine;

/// <summary>
///  转职技能属性点Cell
/// </summary>
public class ChangeoccSkillAttrCell : DragListCell
{
    private UILabel labName;
    private SkillItem skillItem;
    private UILabel labDesc;
    private UILabel labLevel;
    private PropertyBar bar;

    /// <summary>
    /// Set by ChangeoccSkillAttrPanel; it must be assigned before any add, subtract or number
    /// input, since those call it without a null check.
    /// </summary>
    public static UIEventListener.VoidDelegate onChange;

    private ChangeoccSkillAttrCellVO attrVO;

    protected override void createChildren()
    {
        transform.localScale = Vector3.one;
        onClick = onAllClick;
        base.createChildren();

        UISprite boardSprite = UICreate.createUISprite( gameObject, "board4_1" ,0 ,0);
        boardSprite.SetDimensions(465,130);

        skillItem = UICreate.create<SkillItem>(gameObject, -170 ,10);
        skillItem.skillSize = 74;
        skillItem.skillBgSize = 71;
        skillItem.BgPot = new Vector3(1, -2, 0);
        skillItem.SetSkillID(0);
        skillItem.onClickItem = OnClickSkill;

        labName = UICreate.createLabelType(gameObject, "", 107 , -208 , -37, 200 ,25 ,24);

        labLevel = UICreate.createLabelType(gameObject, "", 107024 , -30 , 0, 1 ,1 ,20);

        bar = UICreate.CreatePropertyBar(gameObject, 130 , 0);
        bar.width = 30;
        bar.onClickAdd = OnClickAdd;
        bar.onClickSub = OnClickSub;
        bar.onClickValue = ShowInputPanel;
        bar.gameObject.SetActive(false);

        labDesc = UICreate.createLabelType(gameObject, "", 101024 , 131 , 0, 1 ,1 ,20);
    }

    // 设置数目
    private void ShowInputPanel(PropertyBar bar)
    {
        int usePoint = ChangeoccManager.GetInstance().skillAttrVO.usePoint;
        int sp = ChangeoccManager.GetInstance().skillAttrVO.point - usePoint;
        // With no free points and nothing added to this cell, there is nothing to set, so the
        // input dialog is not opened.
        if (sp <= 0 && bar.value == 0)
            return;

        AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("numberInput", 0, 0,null, null));
        NumberInput.confirmHandle = SetNumber;
    }

    private void SetNumber(int v)
    {
        int usePoint = ChangeoccManager.GetInstance().skillAttrVO.usePoint;
        int sp = ChangeoccManager.GetInstance().skillAttrVO.point - usePoint;

        // The most this cell can hold is the free points plus what it already has. With point 10,
        // usePoint 4 and bar 2: 6 free, limit 8, and an input of 5 sets the bar to 5 and usePoint
        // to 4+5−2=7.
        int add = Mathf.Max(sp, 0);
        add += bar.value;

        add = Mathf.Min(add, v);
        ChangeoccManager.GetInstance().skillAttrVO.usePoint = usePoint + add - bar.value;
        bar.value = add;

        onChange(gameObject);
    }

    private void OnClickSkill(GameObject go)
    {
        AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("skillTips",0,0,null, attrVO.skillID));
    }
    //刷新数据
    public void UpdateData()
    {
        if (ChangeoccManager.GetInstance().skillAttrVO.skillAttrList == null)
            return;

        // The VO is found again by id in the shared list, since the manager's list may hold new
        // objects after a server update.
        attrVO = ChangeoccManager.GetInstance().skillAttrVO.skillAttrList.Find(s=>s.id == attrVO.id);
        if (attrVO == null)
            return;
        labLevel.text = attrVO.level +"/" + attrVO.maxLevel;
        bar.value = 0;
    }

    // 初始化数据
    private void InitData()
    {
        // A skill with level 0 is treated as locked: the bar is hidden and the unlock description
        // is shown instead.
        bool enable = attrVO.level > 0;
        bar.gameObject.SetActive(enable);
        labDesc.gameObject.SetActive(!enable);
        labDesc.text = attrVO.lockDesc;

        skillItem.SetSkillID(attrVO.skillID);
        labName.text = attrVO.name;
        labLevel.text = attrVO.level + "/" + attrVO.maxLevel;
    }

    private void OnClickSub(PropertyBar go)
    {
        // A bar value below zero is taken back to 0 and usePoint is left unchanged, so the shared
        // count cannot drop for a cell with no points.
        if (go.value < 0)
        {
            go.value = 0;
            return;
        }

        int usePoint = ChangeoccManager.GetInstance().skillAttrVO.usePoint;
        ChangeoccManager.GetInstance().skillAttrVO.usePoint = usePoint - 1;
        onChange(gameObject);
    }

    private void OnClickAdd(PropertyBar go)
    {
        int usePoint = ChangeoccManager.GetInstance().skillAttrVO.usePoint;
        int maxPoint = ChangeoccManager.GetInstance().skillAttrVO.point;
      
        // When every point is already used, one is taken back from the bar value so it still
        // matches usePoint, and a message chosen by currentCharge is shown.
        if (usePoint >= maxPoint)
        {
            go.value -= 1;
            if (PlayerData.getInstance().data.currentCharge == 4)
            {
                FloatTextControl.Show(LanUtil.getValue(261122));
            }
            else
                FloatTextControl.Show(LanUtil.getValue(261121));
            return;
        }

        ChangeoccManager.GetInstance().skillAttrVO.usePoint = usePoint + 1;
        onChange(gameObject);
    }

    private void onAllClick(GameObject go)
    {
    }

    public int GetUsePoint()
    {
        return bar.value; 
    }

    public int id { get { return attrVO.id; } }

    protected override void setData(object data)
    {
        base.setData(data);
        attrVO = data as ChangeoccSkillAttrCellVO;
        InitData();

    }
}
