/*
 * Shows one beast skill in a drag-list slot. createChildren wires the click handler and, on the
 * first run only, adds the skill item, long-press support, the collider size and a hidden lock
 * sprite. setData unpacks a Hashtable and starts a coroutine that waits until the item exists
 * before drawing the skill. resetData clears the slot and sets the lock state from the skill
 * config's level threshold for currentIndex. Clicking a filled slot opens the flaunt window with
 * this skill.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using AssemblyCSharp;
using Proto;
using System;

public class PetSkillCell2 : DragListCell
{
	public Proto.ProtoBeastSkill thisVO;
    private PetSkillFuseVO currentDropVO;

	/// <summary>
	/// Key into the skill config's "lvlArr.&lt;index&gt;" thresholds; resetData skips its
	/// beast-level check when the value is 100.
	/// </summary>
	public int             currentIndex = 100;

	// 可掉落位置，固定为100.常规为100-300.

	public PetSkillItem items;

	
    private UISprite forbiddenIcon;

    private Dictionary<string, object> petSkillData;

	public override void clean()
    {
        // Disposes the item before base.clean runs.
        if (items != null)
        {
            items.dispose();
            items = null;
        } 
        base.clean();
    }

    
	protected override void createChildren()
	{
        onClick = onAllClick;
		base.createChildren();
		petSkillData = MountEvolutionConfig.getSkillConfig();
		
		// created keeps repeated createChildren calls from adding duplicate components and
		// sprites.
		if(!created)
		{
            items = gameObject.AddComponent<PetSkillItem>();
			gameObject.AddComponent<ScreenLongPress>();

            bgCollider.size = new Vector3(100f, 100f, 1f);
            bgCollider.center = new Vector3(0f, 0f, -1.3f);

            forbiddenIcon = UICreate.createUISprite(gameObject, "petSkillLockBG", 0, 0, null, null);
            forbiddenIcon.SetDimensions(61, 61);
            forbiddenIcon.gameObject.SetActive(false);
            forbiddenIcon.depth = 3;

           

            
			created = true;
		}
	}

	private void onAllClick(GameObject go)
	{
        // The sound plays on every click; empty slots send nothing else.
        AudioUtil.biaoqianClickBtnSound();
		
		if(thisVO != null){

            PetSkillInfoVO psivo = new PetSkillInfoVO();
            psivo.type = 3;
            psivo.petskillInfo = thisVO;

            FlauntVO flauntvo = new FlauntVO();
            flauntvo.type = 70001;
            flauntvo.petskillvo = psivo;
            // Opens the flaunt window first, then sends the data, wrapped as FlauntVO type 70001
            // around PetSkillInfoVO type 3.
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("flaunt", 0, 0, null, null));
            AppFacade.getInstance().SendNotification("rGetFlauntInfo", flauntvo);
		}
	}

	protected override void setData(System.Object v)
    {
		
        Hashtable data = v as Hashtable;
        Proto.ProtoBeastSkill _tmp = data["listdata"] as Proto.ProtoBeastSkill;
        // beastLvl and currentIndex are unboxed as int, so a missing key or a value of another
        // type throws. Both are stored even when listdata is null and the method returns early.
        beastLvl = (int)data["beastLvl"];

        currentIndex = (int)data["currentIndex"];


        if (_tmp == null)
            return;
		
		thisVO = _tmp;

        _isLock = false;


		// Drawing is deferred because items may not exist yet.
		StartCoroutine(delaySetData());
		
	}
	
	
	public IEnumerator delaySetData()
    {


        // After a 0.1 s delay, polls every 0.1 s until items is set, draws once, and stops.
        // forbiddenIcon must exist by then.
        yield return new WaitForSeconds(0.1f);

        while (true)
        {
            if ( items == null )
            {
                yield return new WaitForSeconds(0.1f);
                continue;
            }


            items.setBG("hangBtnClick");
            items.setNameAndLvl(thisVO);
            forbiddenIcon.gameObject.SetActive(false);

            break;
        }

  
	}

    public void setProDepth(int depth = 2)
    {
        items.setProDepth(depth);
    }


    private void initData()

    {
        if (petSkillData == null)
        {
            petSkillData = MountEvolutionConfig.getSkillConfig();
        }
        // The slot is locked while the player's level is below the threshold. Example: threshold
        // 40 and level 35 lock it and show the icon.
        if (PlayerData.getInstance().data.lvl < JsonUtil.getInt(petSkillData, "lvlArr." +currentIndex))
        {
            _isLock = true;
        }
        else
        {
            _isLock = false;
        }


       if ( forbiddenIcon != null && forbiddenIcon.gameObject != null )
       {
           forbiddenIcon.gameObject.SetActive(_isLock);
       }
	}


    public bool _isLock = false;
	
	public int beastLvl = 0;
	
	private bool created = false;

	


	public void resetData(string bgName = "hangBtnNormal" )
	{
        
		_isLock = false;

		thisVO = null;

		if (items != null) {
            items.resetFun();
		}
        
        
		if (currentIndex != 100)
		{

            // Shows the lock icon and the normal background when beastLvl is at or below the
            // threshold. initData runs last, so the icon's final visibility follows the player's
            // level; the background change stays.
            if (beastLvl <= JsonUtil.getInt(petSkillData, "lvlArr." + currentIndex))
			{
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
        initData();
	
	}
}
