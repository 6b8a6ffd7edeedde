/*
 * One slot in the skill pack grid, shown through a child PetSkillItem. What a click does depends
 * on PetSkillDataCenter.isLockState: in lock mode it asks the server to toggle the slot's lock and
 * flips lock_state on the matching EatUtil.listSkill entries. Otherwise it opens the intro as type
 * 1 and records EatUtil.removeSkillVo. setData copies lock_state into _isLock and the lock sprite.
 */
using UnityEngine;


public class PetSkillPackCell : MonoBehaviour
{
    public Proto.ProtoBeastSkill thisVO;

    private PetSkillFuseVO currentDropVO;

    public int currentIndex;
    private PetSkillItem items;

    public bool _isLock = false;
    void Start()
    {
        createChildren();
    }

    public void dispose()
    {

        items.dispose();
    }

    protected void createChildren()
    {
        GameObject go = UICreate.createGameObject(gameObject, 0, 0, 0);
        go.name = "skillItem";
        items = go.AddComponent<PetSkillItem>();
        BoxCollider bc = gameObject.AddComponent<BoxCollider>();
        bc.size = new Vector3(88, 88, 1);
        bc.center = new Vector3(0, 0, -1.3f);

        UIEventListener listener = UIEventListener.Get(gameObject);
        listener.onClick = onAllClick;

    }

    private void onAllClick(GameObject go)
    {

        AudioUtil.biaoqianClickBtnSound();
        if (PetSkillDataCenter.isLockState)//当前处于锁定操作状态，切换锁定/解除锁定
        {
            if (thisVO != null)
            {
                // The notification carries only the slot index, and the local flip below is done
                // without waiting for a reply.
                AppFacade.getInstance().SendNotification(NotiConst.S_LOCK_PETSKILL, currentIndex);
                // Every entry whose skill_index equals this slot's index is flipped: 0 becomes 1,
                // and any other value becomes 0.
                for (int i = 0, len = EatUtil.listSkill.Count; i < len; i++)
                {
                    Proto.ProtoBeastSkill psk = EatUtil.listSkill[i];
                    if (psk.skill_index == currentIndex)
                    {
                        if (psk.lock_state == 0)
                        {
                            psk.lock_state = 1;
                             
                        }
                        else {
                            psk.lock_state = 0;
                             
                        }
                    }
                }


            }
        }
        else {//当前非锁定状态
            if (thisVO != null)
            {
                PetSkillInfoVO vo = new PetSkillInfoVO();
                vo.type = 1;
                vo.petskillInfo = thisVO;

                FlauntVO fvo = new FlauntVO();
                fvo.type = FlauntUtil.PET_SKILLINTRO;
                fvo.petskillvo = vo;
                EatUtil.removeSkillVo = vo;
                AppFacade.getInstance().SendNotification(NotiConst.MENU_OPEN, new ModuleParam(ModuleName.flaunt));
                AppFacade.getInstance().SendNotification(NotiConst.R_GET_FLAUNTINFO, fvo);
            }
        }
        
      

    }

    public void setData(object v)
    {
        if (v as Proto.ProtoBeastSkill == null)
            return;
        thisVO = v as Proto.ProtoBeastSkill;

        // Any nonzero lock_state counts as locked.
        _isLock = (thisVO.lock_state == 0)? false:true;
        // showLockBg reaches the lock sprite made in PetSkillItem.Start, so setData needs both
        // Start methods to have run.
        items.showLockBg(_isLock);
        items.setBG("skillfilled");
        items.setNameAndLvl(thisVO);
    }

    public void setProDepth(int depth = 2)
    {
        items.setProDepth(depth);
    }

    public void resetData()
    {
        _isLock = false;
        thisVO = null;
        // Leaves the collider and the listener in place; only the shown data is cleared.
        items.resetFun();
    }
}
