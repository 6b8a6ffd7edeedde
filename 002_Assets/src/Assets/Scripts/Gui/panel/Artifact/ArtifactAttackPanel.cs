/*
 * Shows the attack artifact. OnStart sets type 2 and its red-point names before base setup, adds
 * one attack property row and then refreshes. UpdateData reads the attack VO from ArtifactManager
 * and picks the sealed or unsealed layout and effects.
 */
using UnityEngine;


public class ArtifactAttackPanel : ArtifactBasePanel
{
	private PropertyCeil proAttack;

	protected override void OnStart()
	{
		redPointNames = new string[] { "ArtifactAttack1", "ArtifactAttack2", "ArtifactAttack3" };
		type = 2;
		base.OnStart();
		proAttack = new PropertyCeil(this.gameObject, 680, -110);
		UpdateData();
        
	}
    public override bool SetDoubleBonusState()
    {
        if (base.SetDoubleBonusState())
        {
            // The attack panel reads entry 3 of grownDoubleList for its used and total counts. The
            // HP and crit panels read entries 2 and 4.
            useCount.text = LanUtil.getValue("113020") + douleData.grownDoubleList[3].usedItemCount
                             + "/" + douleData.grownDoubleList[3].itemCount;
        }
        return true;
    }
	public override void UpdateData()
	{
		if (!isCreated)
			return;

		ArtifactVO vo = ArtifactManager.GetInstance().GetDataAttack();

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

		// lastExp stays -1 on the first refresh, so the fly effect plays only when exp changes
		// between two refreshes.
		if (lastExp != -1 && vo.exp != lastExp)
		{
			PlayExpAddEffect();
		}

		// Only a change from grade 0 to 1 or above plays the break-seal effect. Later refreshes at
		// grade above 0 take the plain unsealed path.
		if (vo.grade >= 1 && lastGrade == 0)
		{
			PlayBreakSealEffect();
			BreakSealData();
			PlayModelEffect();
		}
		else if(curVO.grade > 0)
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
		string str = LanUtil.getValue( 113000);
		// At grade 0 the next attack value is shown as the value, and 0 hides the arrow and next
		// label.
		if (curVO.grade == 0)
			proAttack.SetValue(str, curVO.nextAttack, 0);
		else
			proAttack.SetValue(str, curVO.attack, curVO.nextAttack);
	}
}
