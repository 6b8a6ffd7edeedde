/*
 * Skill window for passive skills. OnStart sets up the tab buttons and a bordered background, and
 * registers its own SkillMediator under a fixed name, which destroy removes before base cleanup.
 * The skill list comes from the career's passSkill config entry.
 */
using UnityEngine;
using System.Collections.Generic;
using AssemblyCSharp;

public class SkillPassiveWindow : SkillWindow 
{
    private const string MEDIATOR_NAME = "SkillPassiveMediator";
    private const int pageWidth = 580;

	protected override void OnStart()
	{
		base.OnStart();
        initUI();
        AppFacade.getInstance().RegisterMediator(new SkillMediator(this, MEDIATOR_NAME));
	}


    protected void initUI()
    {
        buttonList.setType(15, "skillPassive", "ButtonSwitch");
        setLine(false);
        InitItemBg();
    }

    private void InitItemBg()
    {
        UISprite border = UICreate.createUISprite(imageContain, "board2", 500, -311, null, MyUISettings.atlas);
        border.SetDimensions(956, 452);
    }

    public override void destroy()
	{
        AppFacade.getInstance().RemoveMediator(MEDIATOR_NAME);
		base.destroy();
	}

    protected override void InitSkillListPanel()//SET 被动技能----------
    {
        base.InitSkillListPanel();
        // The key is "skillList.<career>.passSkill"; the as cast yields null when the entry is not
        // a list.
        List<object> passiveSkill = JsonUtil.getMiniObject(SkillConfig.getPlayerConfig(), "skillList." + PlayerData.getInstance().data.career + ".passSkill") as List<object>;
        draglist.onComplete = OnCompleteList;
        draglist.updateClipRange(new Vector4(229, -163, 626, 428));
        draglist.setListData(passiveSkill);
    }

}
