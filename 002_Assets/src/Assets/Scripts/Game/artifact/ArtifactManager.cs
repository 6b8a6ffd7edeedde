/*
 * Keeps the client-side state of the three artifact kinds (hp, attack, crit) in one lazily created
 * singleton. Each SetData method takes a value object that already holds server stats. It adds
 * display settings and item ids read from the "artifact" config, stores the object in the shared
 * ArtifactData, and sends a PureMVC notification so an open window can redraw. The getters return
 * whatever was stored last, or null before the first SetData call for that kind. checkred reads
 * the three stored objects and the pack counts to set three red-point states.
 */
using UnityEngine;

public class ArtifactManager
{
    private static ArtifactManager instance;

    private ArtifactData data;
    /// <summary>
    /// Parsed "artifact" config tree. Every lookup below uses a dotted path built from the kind
    /// name and an element index, such as "hp.effectPos.0".
    /// </summary>
    private object config;

    /// <summary>
    /// Item id read by ArtifactWindow.buyItem to look up mall data and to open the quick-buy window
    /// for that item.
    /// </summary>
    public string sprSelectedItemId;

    /// <summary>
    /// The config is read only here, so every later lookup uses the tree loaded on the first
    /// GetInstance call.
    /// </summary>
    private ArtifactManager()
    {
        config = AssemblyCSharp.ConfigManager.getInstance().getMiniJson("artifact");
        data = new ArtifactData();
    }

    /// <summary>
    /// Creates the single instance on the first call, which also loads the config and an empty
    /// ArtifactData.
    /// </summary>
    public static ArtifactManager GetInstance()
    {
        if(instance == null)
        {
            instance = new ArtifactManager();
        }
        return instance;
    }
    /// <summary>
    /// Completes an hp value object from config and publishes it. The vo is stored by reference, so
    /// later changes the caller makes to it also show up through GetDataHP.
    /// </summary>
    public void SetDataHP(ArtifactVO vo)
    {
        float x = JsonUtil.getFloat(config, "hp.effectPos.0");
        float y = JsonUtil.getFloat(config, "hp.effectPos.1");
        float z = JsonUtil.getFloat(config, "hp.effectPos.2");
        vo.effectPos = new Vector3(x, y, z);

        x = JsonUtil.getFloat(config, "hp.modelRolation.0");
        y = JsonUtil.getFloat(config, "hp.modelRolation.1");
        z = JsonUtil.getFloat(config, "hp.modelRolation.2");
        vo.hook = JsonUtil.getString(config, "hp.hook");
        vo.neweffname = JsonUtil.getString(config, "hp.neweffname");
        vo.modelRolation = new Vector3(x, y, z);

        vo.modelEffectName = JsonUtil.getString(config, "hp.modelEffectName");
        vo.resName = JsonUtil.getString(config, "hp.resName");

        // No skills are read here, unlike SetDataCrit, so skillsVO keeps whatever the caller set.
        // For objects from ArtifactProxy.parseShenBing that is null.
        vo.items = GetItems("hp");

        data.hpVO = vo;
        // The notification is sent after storing, so ArtifactWindow.UpdateHp, reached through
        // ArtifactMediator, reads the new object.
        AssemblyCSharp.AppFacade.getInstance().SendNotification("updateArtifactHp");
    }
    public void SetDataAttack(ArtifactVO vo)
    {
        float x = JsonUtil.getFloat(config, "attack.effectPos.0");
        float y = JsonUtil.getFloat(config, "attack.effectPos.1");
        float z = JsonUtil.getFloat(config, "attack.effectPos.2");
        vo.effectPos = new Vector3(x, y, z);

        x = JsonUtil.getFloat(config, "attack.modelRolation.0");
        y = JsonUtil.getFloat(config, "attack.modelRolation.1");
        z = JsonUtil.getFloat(config, "attack.modelRolation.2");
        vo.modelRolation = new Vector3(x, y, z);

        vo.modelEffectName = JsonUtil.getString(config, "attack.modelEffectName");
        vo.neweffname = JsonUtil.getString(config, "attack.neweffname");
        vo.hook = JsonUtil.getString(config, "attack.hook");
        vo.resName = JsonUtil.getString(config, "attack.resName");

        vo.items = GetItems("attack");

        data.attackVO = vo;

        AssemblyCSharp.AppFacade.getInstance().SendNotification("updateArtifactAttack");
    }
    public void SetDataCrit(ArtifactVO vo)
    {
        float x = JsonUtil.getFloat(config, "crit.effectPos.0");   
        float y = JsonUtil.getFloat(config, "crit.effectPos.1");
        float z = JsonUtil.getFloat(config, "crit.effectPos.2");
        vo.effectPos = new Vector3(x, y, z);

        x = JsonUtil.getFloat(config, "crit.modelRolation.0");
        y = JsonUtil.getFloat(config, "crit.modelRolation.1");
        z = JsonUtil.getFloat(config, "crit.modelRolation.2");
        vo.modelRolation = new Vector3(x, y, z);

        vo.modelEffectName = JsonUtil.getString(config, "crit.modelEffectName");
        vo.neweffname = JsonUtil.getString(config, "crit.neweffname");
        vo.hook = JsonUtil.getString(config, "crit.hook");
        vo.resName = JsonUtil.getString(config, "crit.resName");

        // Only crit reads skills. ArtifactSkillTips compares each skill's openGrade with the
        // stored crit grade.
        vo.skillsVO = GetSkillsVO("crit");
        vo.items = GetItems("crit");

        data.critVO = vo;

        AssemblyCSharp.AppFacade.getInstance().SendNotification("updateArtifactCrit");
    }
    public ArtifactVO GetDataHP()
    {
        return data.hpVO;
    }
    public ArtifactVO GetDataAttack()
    {
        return data.attackVO;
    }
    public ArtifactVO GetDataCrit()
    {
        return data.critVO;
    }
    /// <summary>
    /// Always returns exactly three ids, read from "&lt;name&gt;.items.0" to
    /// "&lt;name&gt;.items.2", whatever the config holds.
    /// </summary>
    private string[] GetItems(string name)
    {
        string[] items = new string[3];
        for(int i = 0; i < items.Length; i++)
        {
            items[i] = JsonUtil.getString(config, name + ".items." + i);
        }
        return items;
    }

    /// <summary>
    /// Red point 377 takes the crit check, 375 the hp check and 376 the attack check. Each state is
    /// true when any item of that kind has a positive pack count.
    /// </summary>
    public void checkred()
    {
        RedPointManager.GetInstance().SetState(377, checkedart());
        RedPointManager.GetInstance().SetState(375, checkedhp());
        RedPointManager.GetInstance().SetState(376, checkedatta());
    }

    /// <summary>
    /// Returns false until hp data has been stored. Otherwise it stops at the first item with
    /// counts &gt; 0; for example, counts 0, 2, 0 return true at the second item. checkedart and
    /// checkedatta below follow the same pattern for crit and attack.
    /// </summary>
    private bool checkedhp()
    {
        ArtifactVO artHp = ArtifactManager.GetInstance().GetDataHP();
        if(artHp == null)
        {
            return false;
        }
        for(int i = 0; i < artHp.items.Length; i++)
        {
            long count = PackListUtil.getInstance().getDragInfoVO(artHp.items[i], true).counts;
            if(count > 0)
            {
                return true;
            }
        }
        return false;
    }

    private bool checkedart()
    {
        ArtifactVO artCrit = ArtifactManager.GetInstance().GetDataCrit();
        if (artCrit == null)
        {
            return false;
        }
        for (int i = 0; i < artCrit.items.Length; i++)
        {
            long count = PackListUtil.getInstance().getDragInfoVO(artCrit.items[i], true).counts;
            if (count > 0)
            {
                return true;
            }
        }
        return false;
    }
    private bool checkedatta()
    {
        ArtifactVO art = ArtifactManager.GetInstance().GetDataAttack();
        if (art == null)
        {
            return false;
        }
        for (int i = 0; i < art.items.Length; i++)
        {
            long count = PackListUtil.getInstance().getDragInfoVO(art.items[i], true).counts;
            if (count > 0)
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// Builds four skill entries from "&lt;name&gt;.skills.&lt;i&gt;.&lt;k&gt;". k runs from 0 to 6
    /// and selects openGrade, id, cd, name, origin, desc and lockDesc, in that order. For example,
    /// "crit.skills.2.1" is the id of the third skill.
    /// </summary>
    private ArtifactSkillVO[] GetSkillsVO(string name)
    {
        ArtifactSkillVO[] skillsVo = new ArtifactSkillVO[4];
        for(int i = 0; i < skillsVo.Length; i++)
        {
            ArtifactSkillVO vo = new ArtifactSkillVO();
            vo.openGrade = JsonUtil.getInt(config, name + ".skills." + i + "." + 0);
            vo.id = JsonUtil.getInt(config, name + ".skills." + i + "." + 1);
            vo.cd = JsonUtil.getFloat(config, name + ".skills." + i + "." + 2);
            vo.name = JsonUtil.getString(config, name + ".skills." + i + "." + 3);
            vo.origin = JsonUtil.getString(config, name + ".skills." + i + "." + 4);
            vo.desc = JsonUtil.getString(config, name + ".skills." + i + "." + 5);
            vo.lockDesc = JsonUtil.getString(config, name + ".skills." + i + "." + 6);

            skillsVo[i] = vo;
        }
        return skillsVo;
    }
}
