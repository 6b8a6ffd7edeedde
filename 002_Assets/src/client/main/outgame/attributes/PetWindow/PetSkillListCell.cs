/*
 * Shows one slot in the skill list: a PetSkillItem child, current-exp and exp-to-next labels, and
 * a lock sprite with a required-level label. Start builds the widgets and 0.1 s later runs
 * initData, which locks the slot when the player's level is below the slot's lvlArr level. setData
 * fills the labels, or at max level hides them and shows lockdesLab with text 105446. resetData
 * clears everything and runs initData again at once. Clicking a filled slot opens the intro as
 * type 2 and records it in EatUtil.selectSkillVo.
 */
using System.Collections.Generic;
using UnityEngine;


public class PetSkillListCell : MonoBehaviour
{
    public Proto.ProtoBeastSkill thisVO;

    private PetSkillFuseVO currentDropVO;

    public int currentIndex;
    private PetSkillItem  items;

    private UILabel lockdesLab; //解锁等级
    private UILabel currentLab; //当前经验
    private UILabel nextLab; //下级需要经验
    /// <summary>
    /// Parent of the two exp labels, so both sit 28 units up together.
    /// </summary>
    private GameObject noLockGO;
    private GameObject tempGO;
    public bool _isLock = false;

    private Vector3 drapPosition;

    private bool _isLongPress;

    private Dictionary<string, object> petSkillData;

    private UISprite forbiddenIcon;

    void Start()
    {
        petSkillData = MountEvolutionConfig.getSkillConfig();
        createChildren();
    } 

    public void dispose()
    {

        items.dispose();
    }

    protected void createChildren()
    {
        GameObject go = UICreate.createGameObject(gameObject, 0, 0, 0);
        go.transform.localScale = Vector3.one;
        go.transform.parent = transform;
        items = go.AddComponent<PetSkillItem>();
        items.transform.localPosition = new Vector3(0, 0, 0);

        noLockGO = new GameObject();
        noLockGO.name = "noLockGO";
        noLockGO.transform.parent = gameObject.transform;
        noLockGO.transform.localScale = Vector3.one;
        noLockGO.transform.localPosition = new Vector3(0, 28, 0);
        lockdesLab = UICreate.createLabel(gameObject, "label", 0, 0, 100, 30);
        lockdesLab.depth = 1;
        lockdesLab.name = "lockdesLab";
        lockdesLab.transform.localPosition = new Vector3(44,0-4.6f,0);
        lockdesLab.text = LanUtil.getValue("105450");
		lockdesLab.gameObject.SetActive(false);//等级那一行先关闭 


        currentLab = UICreate.createBlackLabel(noLockGO, "label", 0, 0, 100, 30);
		currentLab.depth = 1;
		currentLab.name = "coolLab";
		currentLab.maxLineCount = 1;
        currentLab.transform.localPosition = new Vector3(42, -8-8.4f,-1);
		currentLab.text = "";

        nextLab = UICreate.createLabel(noLockGO, "label", 0, 0, 100, 30);
		nextLab.depth = 1;
		nextLab.name = "expLab";
		nextLab.maxLineCount = 1;
        nextLab.transform.localPosition = new Vector3(42, -24-26, -1);
      
		nextLab.text = "";
        BoxCollider bc = gameObject.AddComponent<BoxCollider>();
        bc.size = new Vector3(90, 77, 0);
        bc.center = new Vector3(0, 0, -1.3f);

        gameObject.AddComponent<ScreenLongPress>();
        UIEventListener listener = UIEventListener.Get(gameObject);
        listener.onClick = onAllClick;

        forbiddenIcon = UICreate.createUISprite(gameObject, "petSkillLockBG", 0, 0);
        forbiddenIcon.SetDimensions(61, 61);
        forbiddenIcon.gameObject.SetActive(false);
        forbiddenIcon.depth = 3;

        Invoke("initData", 0.1f);
    }

    private void initData() {

        // The comparison is a strict <, unlike PetSkillCell's <=: with a slot level of 20, a
        // level-20 player gets an open slot.
        if (PlayerData.getInstance().data.lvl < (JsonUtil.getInt(petSkillData, "lvlArr." + currentIndex)))
        {//等级要求不足
            _isLock = true;
            lockdesLab.gameObject.SetActive(true);
            // Replaces the text set in createChildren with ' ≥' plus the level and a localized
            // suffix.
            lockdesLab.text = "  ≥" + (JsonUtil.getInt(petSkillData, "lvlArr." + currentIndex)) + LanUtil.getValue("105451");

            forbiddenIcon.gameObject.SetActive(true);
        }
        else
        {
            _isLock = false;
            forbiddenIcon.gameObject.SetActive(false);
        }
    }

    private void onAllClick(GameObject go)
    {
        AudioUtil.biaoqianClickBtnSound();
        if (thisVO != null) {
            PetSkillInfoVO vo = new PetSkillInfoVO();
            vo.type = 2;
            vo.petskillInfo = thisVO;

            FlauntVO fvo = new FlauntVO();
            fvo.type = FlauntUtil.PET_SKILLINTRO;
            fvo.petskillvo = vo;
            EatUtil.selectSkillVo = vo;
            AppFacade.getInstance().SendNotification(NotiConst.MENU_OPEN, new ModuleParam(ModuleName.flaunt));
            AppFacade.getInstance().SendNotification(NotiConst.R_GET_FLAUNTINFO, fvo);
        }
    }

    public void setData(object v) {
        if (v as Proto.ProtoBeastSkill == null)
            return;
        thisVO = v as Proto.ProtoBeastSkill;

        // items is created in createChildren, so setData needs Start to have run.
        items.setBG("skillfilled");
        items.setNameAndLvl(thisVO);
        lockdesLab.gameObject.SetActive(false);
        // The skill is at max level when skill_level equals the number of its update entries; a
        // 5-entry list makes level 5 the top.
        if ((JsonUtil.getMiniObject(petSkillData, thisVO.skill_id + ".update") as List<object>).Count == thisVO.skill_level)
        {
            currentLab.gameObject.SetActive(false);
            nextLab.gameObject.SetActive(false);
            lockdesLab.text = LanUtil.getValue("105446");
            lockdesLab.gameObject.SetActive(true);
        }
        else {
            // Exp still needed is update.<level> minus cur_exp: with update.3 at 100 and cur_exp
            // at 40, the label shows 60.
            nextLab.text = LanUtil.getValue("105479") + ((JsonUtil.getInt(petSkillData, thisVO.skill_id + ".update." + thisVO.skill_level)) - thisVO.cur_exp); //下级需要
            // countCurrentExp adds the exp of earlier levels to cur_exp, giving a running total
            // rather than progress inside the current level.
            currentLab.text = LanUtil.getValue("105480") + petUtils.countCurrentExp(thisVO.skill_id,thisVO.skill_level ,thisVO.cur_exp); //当前经验
            
        }
    }

    public void resetData()
    {
        _isLock = false;
        thisVO  = null;
        nextLab.text = "";
        currentLab.text = ""; 
        lockdesLab.gameObject.SetActive(false);
        // Shows the exp labels again after setData has hidden them for a max-level skill, because
        // setData never turns them back on.
        currentLab.gameObject.SetActive(true);
        nextLab.gameObject.SetActive(true);    
        items.resetFun();
        // Runs at once rather than through Invoke, so the lock state is current when resetData
        // returns.
        initData();
    }
}
