/*
 * Renders one pet skill slot on its own GameObject. Start loads the skill config and builds a
 * PetSkillItem, a collider, a long-press component and a hidden lock sprite. setData stores a
 * ProtoBeastSkill and paints it 0.1 s later, while resetData clears the slot and may show the lock
 * sprite. A click on a filled slot opens the flaunt module with the skill sent as a type 3
 * PetSkillInfoVO.
 */
using System.Collections.Generic;
using UnityEngine;

public class PetSkillCell : MonoBehaviour
{
    public Proto.ProtoBeastSkill thisVO;

    private PetSkillFuseVO currentDropVO;

    public PetSkillItem items;
    private UISprite forbiddenIcon; 
    public bool _isLock = false;

    public int currentIndex = 100;
    public int beastLvl = 0; //玩家坐骑等级
    private Dictionary<string, object> petSkillData;


    void Start()
    {
        petSkillData = MountEvolutionConfig.getSkillConfig();
        createChildren();
    }

    public void dispose()
    {
        if (items != null)
        {
            items.dispose();
        }
    }

    /// <summary>
    /// Keeps createChildren from adding a second set of components if it is called again.
    /// </summary>
    bool created = false;

    protected void createChildren()
    {
        if (created == false) {

            items = gameObject.AddComponent<PetSkillItem>();


            gameObject.AddComponent<ScreenLongPress>();

            BoxCollider bc = gameObject.AddComponent<BoxCollider>();
            bc.size = new Vector3(80, 80, 1);
            bc.center = new Vector3(0, 0, -1.3f);
            UIEventListener listener = UIEventListener.Get(gameObject);
            listener.onClick = onAllClick;

            forbiddenIcon = UICreate.createUISprite(gameObject, "petSkillLockBG", 0, 0);
            forbiddenIcon.SetDimensions(61, 61);
            forbiddenIcon.gameObject.SetActive(false);
            forbiddenIcon.depth = 3;

            created = true;
        
        }
    }



   
    private void onAllClick(GameObject go)
    {        
        AudioUtil.biaoqianClickBtnSound();
        if (thisVO != null)
        {
            PetSkillInfoVO vo = new PetSkillInfoVO();
            vo.type = 3;
            vo.petskillInfo = thisVO;

            FlauntVO fvo = new FlauntVO();
            fvo.type = FlauntUtil.PET_SKILLINTRO;
            fvo.petskillvo = vo;
            AppFacade.getInstance().SendNotification(NotiConst.MENU_OPEN, new ModuleParam(ModuleName.flaunt));
            AppFacade.getInstance().SendNotification(NotiConst.R_GET_FLAUNTINFO, fvo);
        }
    }

    public void setData(object v)
    {
        if (v as Proto.ProtoBeastSkill == null)
            return;
        thisVO = v as Proto.ProtoBeastSkill;

        _isLock = false;
    
        // items and forbiddenIcon exist only after Start has run createChildren, so painting is
        // deferred rather than done here.
        Invoke("delaySetData", 0.1f);
      
    }
    public void delaySetData()
    {
        items.setBG("skillfilled");
        forbiddenIcon.gameObject.SetActive(false);
        items.setNameAndLvl(thisVO);
    }

    public void setProDepth(int depth = 2)
    {
        items.setProDepth(depth);
    }

    public void resetData(string bgName = "hangBtnNormal")
    {
        _isLock = false;
        // Drops a pending delaySetData, which would otherwise repaint the slot from a thisVO that
        // is set to null on the next line.
        CancelInvoke("delaySetData");
        thisVO = null;
        if (items != null)
        {
            items.resetFun();
        }

        // 100 is the unset index: such a slot is cleared but is never shown as locked.
        if (currentIndex == 100) {
            return;
        }

        // The comparison is <=, so with a slot level of 10 a beast at level 10 still sees the
        // lock.
        if (beastLvl <= (JsonUtil.getInt(petSkillData, "lvlArr." + currentIndex))) {
            if (forbiddenIcon != null)
            {
                forbiddenIcon.gameObject.SetActive(true);
            }
            if (items != null)
            {
                items.setBG("hangBtnNormal");
            }
        }
    }

}
