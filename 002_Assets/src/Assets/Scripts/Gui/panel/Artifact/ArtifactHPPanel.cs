/*
 * Shows the HP artifact. OnStart sets type 1 and its red-point names before base setup, adds one
 * HP row and refreshes. UpdateData reads the HP VO from ArtifactManager and picks the sealed or
 * unsealed path as the other panels do.
 */
using UnityEngine;


public class ArtifactHPPanel : ArtifactBasePanel
{
  
	private PropertyCeil proHP;


	protected override void OnStart()
	{
        redPointNames = new string[] { "ArtifactHP1", "ArtifactHP2", "ArtifactHP3" };
        type = 1;
		base.OnStart();

		proHP = new PropertyCeil(this.gameObject, 680, -110);

		UpdateData();
	}
    public override bool SetDoubleBonusState()
    {
        if (base.SetDoubleBonusState())
        {
            // The HP panel reads entry 2 of grownDoubleList for its used and total counts.
            useCount.text = LanUtil.getValue("113020") + douleData.grownDoubleList[2].usedItemCount
                             + "/" + douleData.grownDoubleList[2].itemCount;
        }
        return true;
    }

	public override void UpdateData()
	{
		if (!isCreated)
			return;

		ArtifactVO vo = ArtifactManager.GetInstance().GetDataHP();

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

		if (lastExp != -1 && vo.exp != lastExp)
		{
			PlayExpAddEffect();
		}

		// The break-seal effect plays only when the grade moves from 0 to 1 or above.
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

		string str = LanUtil.getValue( 113015);

		// At grade 0 nextHp is shown as the value, and 0 hides the arrow.
		if (curVO.grade == 0)
			proHP.SetValue(str, curVO.nextHp, 0);
		else
			proHP.SetValue(str, curVO.hp, curVO.nextHp);
	}
}
