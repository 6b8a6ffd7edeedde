/*
 * Wraps a SkillItem as a cell of a drag list and adds selection, equipping and drag-to-swap. Awake
 * creates the item and sets Init as its onFinishInit, so Init runs only after SkillItem.Start has
 * built the collider and listener. Cells with index 0 get name, origin and equip labels. Cells
 * with a nonzero index can be dragged: the icon moves under SkillWindow.root with its own panel,
 * and on release a raycast finds a target slot to swap with. Pressing without dragging goes
 * through the shared static SkillWindow.skillSelectedVO: it either selects a skill or, on a second
 * press in the other kind of cell, writes the pairing to SkillDataCenter.
 */
using UnityEngine;
using AssemblyCSharp;
/** 
   *
   * @ClassName: SkillListCell
   * @Description: 技能快捷格子
   * 
   */
public class SkillListCell : DragListCell
{
    private SkillItem skillItem;
    private UISprite sptEquip;
    private UISprite sptRedPot;
    private UILabel labSkillOrigin;
    private UILabel labSkillName;
    private UIPanel panel;

    private bool isPassive = false;
    private bool isCreated = false;

    /// <summary>
    /// Returns 0 when the cell has no item yet.
    /// </summary>
    public int skillID
    {
        get
        {
            if (skillItem == null)
                return 0;
            return skillItem.skillID;
        }
    }

    /// <summary>
    /// Reads and writes go straight to the item, so they need the item that Awake creates.
    /// </summary>
    public int index
    {
        get { return skillItem.index; }
        set { skillItem.index = value; }
    }

    private void Awake()
    {
        skillItem = UICreate.create<SkillItem>(this.gameObject,0,0);
        skillItem.skillSize = 88;
        skillItem.skillBgSize = 88;
        skillItem.BgPot = new Vector3(2, -1, 0);
        skillItem.onFinishInit = Init;
        
    }

    private void Init()
    {
        // Only index 0 cells create the equip marker and labels; for other indexes these fields
        // stay null, and the code below touches them only when index is 0.
        if (index == 0)
        {
            sptEquip = UICreate.createUISprite(this.gameObject, "equip", 30, 30);
            sptEquip.gameObject.SetActive(false);

            labSkillOrigin = UICreate.createLabelType(this.gameObject, "", 107024, 0, -57,1, 1, 20);
            labSkillName = UICreate.createLabelType(this.gameObject, "", 127, 0, -80, 1, 1, 20);
        }
        SetDepth(skillItem.depth);
        if (SkillDataCenter.HasData())
            UpdateSkillData();

        skillItem.box.isTrigger = true;
        // The collider is made at least 84x84 and marked as a trigger, so the drop raycast and
        // trigger callbacks can see it.
        w = Mathf.Max(84f, w);
        h = Mathf.Max(84f, h);
        skillItem.box.size = new Vector3(w, h, 2f);
        skillItem.box.center = bgColliderCenter;
        skillItem.gameObject.AddComponent<UIDragPanelContents>();
        // isCreated is set before re-applying the skill, so SetSkillID runs its full path,
        // including labels and handlers.
        isCreated = true;
        // Replaces SkillItem's own OnSkillPress, so SkillItem.onClick no longer fires from presses
        // on this cell.
        skillItem.listener.onPress = ShowGetWay;
        if (skillItem.skillID > 0)
            SetSkillID(skillItem.skillID);
    }

    public void SetDepth(int depth)
    {
        skillItem.depth = depth;
    }

    /**
     * 设置技能ID
     */
    
    public void SetSkillID(int skillID, bool isSendToServer = false)
    {
        skillItem.SetSkillID(skillID);
        // Before Init only the item is updated; Init calls this again once the labels and listener
        // exist.
        if (!isCreated)
            return;
        if (skillID > 0)
        {
            isPassive = SkillUtil.isPassive(skillID);
            if (index == 0)
            {
                // Text comes from the player skill config under the keys "<id>.origin" and
                // "<id>.name".
                labSkillOrigin.text = JsonUtil.getString(SkillConfig.getPlayerConfig(), skillID + ".origin");
                labSkillName.text = JsonUtil.getString(SkillConfig.getPlayerConfig(), skillID + ".name");
                bool canEquiped = SkillDataCenter.CanEquiped(skillID);
                SetEquipState(canEquiped);
            }
            // Only cells with a nonzero index can be dragged.
            if (index == 0)
                skillItem.listener.onDrag = null;
            else
                skillItem.listener.onDrag = OnSkillIconDrag;
            skillItem.listener.onPress = onPressIcon;
            
        }
        else
        {
            skillItem.listener.onDrag = null;
            skillItem.listener.onPress = ShowGetWay;
            if (index == 0)
                labSkillName.text = "";
        }
    }

    private void ShowGetWay(GameObject go,bool isPress) {
        // The text key is 141100 plus the cell index, so index 2 shows entry 141102.
        if (isPress)
            FloatTextControl.Show(LanUtil.getValue(141100 + index));
    }



    /**
     * 技能状态更新
     */ 
    public void UpdateSkillData()
    {
        // Only index 0 cells holding a skill are updated, and only when SkillDataCenter has data
        // for that skill.
        if (index != 0 || skillItem.skillID == 0)
            return;
        SkillListVO skillData;
        if (SkillDataCenter.skillData.TryGetValue(skillItem.skillID, out skillData))
        {
            Equip(SkillDataCenter.HasEquipped(skillItem.skillID));
        }
    }
    /**
     * 设置是否可装备
     */ 
    public void SetEquipState(bool canEquiped)
    {
        // A skill that cannot be equipped shows gray.
        skillItem.Gray = !canEquiped;
    }
    /**
     * 设置是否已装备
     */ 
    public void Equip(bool hasEquipped)
    {
        sptEquip.gameObject.SetActive(hasEquipped);
        // An equipped skill can no longer be dragged.
        if (hasEquipped)
            skillItem.listener.onDrag = null;
    }
    private Transform myTran;
    private Vector2 pos;
    /**
     * 装备或换位
     */ 
    private void onPressIcon(GameObject go, bool isPress)
    {
        // On press, the panel position is recorded. On a release without a drag, a panel move of
        // more than 3 units counts as scrolling the list, and the release is ignored.
        if (isPress)
            pos = go.GetComponentInParent<UIPanel>().transform.localPosition;
        else if (myTran == null){
            if(Vector2.Distance(go.GetComponentInParent<UIPanel>().transform.localPosition,pos) > 3f)
                return; 
        }   
        if (!isPress)
        {
            // A release that ends a drag puts the icon back under this cell, removes the temporary
            // panel, checks for a drop target and re-centres the icon. The selection logic below
            // still runs.
            if (myTran != null)
            {
                myTran.parent = transform;
                GameObject.Destroy(panel);
                panel = null;
                NGUITools.MarkParentAsChanged(myTran.gameObject);
                OnDropFinish();//drop target
                myTran.localPosition = Vector3.zero;
                myTran = null;
            }
        }
        else
            return;

        SkillSelectedVO selectedVO = new SkillSelectedVO(skillItem.skillID, index);
        // With a passive skill or no current selection, this skill becomes selected. A passive
        // skill is only shown and is never kept as the selection.
        if (isPassive || SkillWindow.skillSelectedVO == null)
        {
            SkillWindow.skillSelectedVO = selectedVO;
            AppFacade.getInstance().SendNotification("updateSkillDesc", skillItem.skillID);
            AppFacade.getInstance().SendNotification("sSelectSkill", selectedVO);
            if (isPassive)
                SkillWindow.skillSelectedVO = null;
        }
        else if (SkillWindow.skillSelectedVO.id == skillID)
        {
            SkillWindow.skillSelectedVO.index = skillItem.index;
        }
        else if (SkillWindow.skillSelectedVO.index == skillItem.index ||
            SkillWindow.skillSelectedVO.index > 0 && skillItem.index > 0)
        {
            SkillWindow.skillSelectedVO = selectedVO;
            AppFacade.getInstance().SendNotification("updateSkillDesc", skillItem.skillID);
            AppFacade.getInstance().SendNotification("sSelectSkill", selectedVO);
        }
        else
        {
            // What remains is one index-0 cell and one nonzero-index cell. Both skills must be
            // equippable, otherwise the selection resets.
            bool new_canEquiped = SkillDataCenter.CanEquiped(skillItem.skillID);
            bool old_canEquiped = SkillDataCenter.CanEquiped(SkillWindow.skillSelectedVO.id);
            if (!new_canEquiped || !old_canEquiped)//不能互换
            {
                AppFacade.getInstance().SendNotification("sSelectSkill", selectedVO);
                AppFacade.getInstance().SendNotification("updateSkillDesc", skillItem.skillID);
                SkillWindow.skillSelectedVO = null;
                return;
            }
            if(skillItem.index == 0)
                AppFacade.getInstance().SendNotification("updateSkillDesc", skillItem.skillID);
            else
                AppFacade.getInstance().SendNotification("updateSkillDesc", SkillWindow.skillSelectedVO.id);
            // The nonzero index is the scheme slot, and the other side's skill is written into it.
            // Example: selected {A, 3} and a press on index-0 cell B gives UpdateSchemeSkill(3,
            // B); selected {A, 0} and a press on index-2 cell gives UpdateSchemeSkill(2, A).
            if (SkillWindow.skillSelectedVO.index > 0)
            {
                SkillDataCenter.UpdateSchemeSkill(SkillWindow.skillSelectedVO.index, skillItem.skillID);
            }
            else
            {
                SkillDataCenter.UpdateSchemeSkill(skillItem.index, SkillWindow.skillSelectedVO.id);
            }
            SkillWindow.skillSelectedVO = null;
        }
    }

    /**
     * 拖动
     */
    private void OnSkillIconDrag(GameObject go, Vector2 delta)
    {
        // The first drag event reparents the icon to SkillWindow.root with its own panel at the
        // drag depth, so it draws above the list. MarkParentAsChanged lets NGUI widgets find their
        // new panel.
        if (myTran == null)
        {
            myTran = skillItem.transform;
            myTran.parent = SkillWindow.root;
            panel = myTran.gameObject.AddComponent<UIPanel>();
            panel.depth = SkillConfig.dragItemDepth;
            NGUITools.MarkParentAsChanged(myTran.gameObject);
        }
        // The icon follows the mouse in world space, with z set to 0.
        Vector3 touchPoint = UICamera.currentCamera.ScreenToWorldPoint(Input.mousePosition);
        myTran.transform.position = new Vector3(touchPoint.x, touchPoint.y, 0);
    }
    /**
     * 拖动结束
     */
    private void OnDropFinish()
    {
        if (index != 0)
        {
            // After reparenting, the world position is kept, so this is the offset from the cell:
            // dropping a nonzero-index icon more than 90 units above it swaps nothing.
            if (skillItem.transform.localPosition.y > 90f)
                return;
        }

        Ray ray = UICamera.mainCamera.ScreenPointToRay(Input.mousePosition);
        RaycastHit[] rayCastHit = Physics.RaycastAll(ray, 100f);
        // Hits on non-SkillItems and on the same skill (including the dragged icon) are skipped.
        // The first hit in array order with a nonzero index and a non-empty skill is swapped with
        // this cell, and hits with index 0 or skillID 0 are skipped.
        for (int i = 0; i < rayCastHit.Length; i++)
        {
            RaycastHit hit = rayCastHit[i];
            SkillItem skillItem = hit.collider.GetComponent<SkillItem>();
            if (skillItem == null)
                continue;
            if (skillItem.skillID == this.skillItem.skillID)
            {
                continue;
            }
            if (skillItem.index != 0 && skillItem.skillID != 0)
            {
                SkillDataCenter.InterchangeSkill(index, skillItem.index);
                return;
            }
        }
    }

    

    protected override void createChildren()
    {
    }

    /**
     * 隐藏tips
     */
    public void HideInfo()
    {
    }

    /** 
    *@description   清理函数
    * 
    */
    void OnDestroy()
    {

    }

    protected override void setData(object data)
    {
        // The data's string form must be an integer; int.Parse throws otherwise.
        int skillID = int.Parse(data.ToString());
        SetSkillID(skillID);
    }
}
