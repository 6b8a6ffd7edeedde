/*
 * Shows the crit artifact. OnStart sets type 3, adds crit and crit-damage rows and four skill
 * icons, each labelled with its unlock grade, then refreshes. UpdateData reads the crit VO from
 * ArtifactManager and picks the sealed or unsealed layout and effects like the other panels.
 * Clicking a skill opens its tips window.
 */
using UnityEngine;
using AssemblyCSharp;

public class ArtifactCritPanel : ArtifactBasePanel
{
	private PropertyCeil proCrit;
	private PropertyCeil proCritHurt;

	private SkillItem[] skillItems;
	private UILabel[] labSkillNames;

	protected override void OnStart()
	{
        redPointNames = new string[] { "ArtifactCrit1", "ArtifactCrit2", "ArtifactCrit3" };
		type = 3;
		base.OnStart();
		proCrit = new PropertyCeil(this.gameObject, 680, -110);
		proCritHurt = new PropertyCeil(this.gameObject, 680, -150);

		GameObject skillBg = UICreate.createGameObject(this.gameObject, 248, -330, -350);
		skillBg.transform.name = "SkillContainer";

		// Four skill slots. UpdateBaseData fills them by curVO.skillsVO index, so the VO must list
		// at most four skills.
		skillItems = new SkillItem[4];
		labSkillNames = new UILabel[4];

		for (int i = 0; i < skillItems.Length; i++)
		{
			GameObject content = UICreate.createGameObject(skillBg, 75 * i);

			SkillItem skill = UICreate.create<SkillItem>(content);

			skill.skillSize = 54;

			skill.BgPot = new Vector3(1.5f, -1f, 0);

			// Slots start with skill id 0 until UpdateBaseData assigns real ids.
			skill.SetSkillID(0);

			skillItems[i] = skill;

			UILabel text = UICreate.createLabelType(content, "", 106, 0, -35,1,1,20);

			text.depth = 5;

			labSkillNames[i] = text;
		}

		UpdateData();

	}
    public override bool SetDoubleBonusState()
    {
        if (base.SetDoubleBonusState())
        {
            // The crit panel reads entry 4 of grownDoubleList for its used and total counts.
            useCount.text = LanUtil.getValue("113020") + douleData.grownDoubleList[4].usedItemCount
                             + "/" + douleData.grownDoubleList[4].itemCount;
        }
        return true;
    }
	public override void UpdateData()
	{
		if (!isCreated)
			return;

		ArtifactVO vo = ArtifactManager.GetInstance().GetDataCrit();

		if (vo == null)
			return;

		int lastGrade = -1;
		int lastExp = -1;

		if (curVO != null)
		{
			lastExp = curVO.exp;
			lastGrade = curVO.grade;
		}

		curVO = vo;

		// Exp changes only play the fly effect after a first VO has been shown.
		if (lastExp != -1 && vo.exp != lastExp)
		{
			PlayExpAddEffect();
		}

		// Only a change from grade 0 to 1 or above plays the break-seal effect.
		if (vo.grade >= 1 && lastGrade == 0)
		{
			PlayBreakSealEffect();
			BreakSealData();
			PlayModelEffect();
		}
		else if (curVO.grade > 0)
		{
			BreakSealData();
			PlayModelEffect();
		}
		else
		{
			SealData();
		}

		base.UpdateData();
	}

	protected override void UpdateBaseData()
	{
		base.UpdateBaseData();

		for (int i = 0; i < curVO.skillsVO.Length; i++)
		{
			ArtifactSkillVO skillVO = curVO.skillsVO[i];

			skillItems[i].SetSkillID(skillVO.id);
			skillItems[i].onClick = OnClickSkill;

			string grade = LanUtil.getValue( 113011);

			// A skill is unlocked when the artifact grade reaches its openGrade. For example,
			// openGrade 5 at grade 3 stays grey with a red label.
			if (curVO.grade >= skillVO.openGrade)
			{
				skillItems[i].Gray = false;
				labSkillNames[i].text = "[41ff00]" + skillVO.openGrade + grade;
			}
			else
			{
				skillItems[i].Gray = true;
				labSkillNames[i].text = "[ff1400]" + skillVO.openGrade + grade;
			}
		}

		string proCritStr = LanUtil.getValue( 113013);
		string proCritHurtStr = LanUtil.getValue( 113014);

		

		// At grade 0 the next values are shown as the current ones, with no arrows.
		if (curVO.grade == 0)
		{
			proCrit.SetValue(proCritStr, curVO.nextCrit, 0);
			proCritHurt.SetValue(proCritHurtStr, curVO.nextCritHurt, 0);

		}
		else
		{
			proCrit.SetValue(proCritStr, curVO.crit, curVO.nextCrit);
			proCritHurt.SetValue(proCritHurtStr, curVO.critHurt, curVO.nextCritHurt);
		}

	}

	/// <summary>
	/// Finds the VO whose id matches the clicked skill; if several match, the last one wins. If no
	/// match is found, or there is no VO yet, nothing opens.
	/// </summary>
	private void OnClickSkill(GameObject go)
	{
		SkillItem skill = go.GetComponent<SkillItem>();

		if (skill == null || curVO == null)
			return;

		ArtifactSkillVO vo = null;

		for (int i = 0; i < curVO.skillsVO.Length; i++)
		{
			ArtifactSkillVO artifactSkillVO = curVO.skillsVO[i];

			if (artifactSkillVO.id == skill.skillID)
				vo = artifactSkillVO;
		}


		if (vo == null)
			return;

		AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("artifactSkillTips", 0, 0, null, vo));
	}
}
