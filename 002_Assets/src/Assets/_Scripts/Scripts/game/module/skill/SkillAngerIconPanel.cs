/*
 * Builds clickable icons for the current career's anger skills at fixed offsets and tracks their
 * cooldowns and mana-based graying. Cooldown end times are kept in SkillDataCenter.skillCDList as
 * seconds. SkillCool writes a new end time when a skill is used, and UpdateSkillCD turns a stored
 * end time into remaining seconds for the icon. UpdateMp grays the icons whose cost exceeds the
 * given mana.
 */
using AssemblyCSharp;
using UnityEngine;

public class SkillAngerIconPanel : BasePanel
{
	/// <summary>
	/// Local offsets by icon index: icon i is placed at itemPos[i].
	/// </summary>
	private Vector2[] itemPos = new Vector2[]
	{
		Vector2.zero,
		new Vector2(-105f, -10f),
		new Vector2(-25f, 100f)
	};

	private SkillItem[] skillItems;

	protected override void OnStart()
	{
		base.OnStart();
		base.gameObject.name = "SkillAngerIconPanel";
		GameObject itemContainer = UICreate.createGameObject(base.gameObject, 0f, 0f, 0f);
		int[] angerSkills = SkillConfig.GetAngerSkills(-1);
		this.skillItems = new SkillItem[angerSkills.Length];
		for (int i = 0; i < angerSkills.Length; i++)
		{
			this.skillItems[i] = UICreate.create<SkillItem>(itemContainer, this.itemPos[i].x, this.itemPos[i].y, -10f);
			this.skillItems[i].SetSkillID(angerSkills[i]);
			this.skillItems[i].isScale = true;
			this.UpdateSkillCD(angerSkills[i]);
			this.skillItems[i].onClick = new UIEventListener.VoidDelegate(this.OnActiveSkillClick);
		}
	}

	/// <summary>
	/// Clicks do nothing while the player is jumping or swimming. A grayed icon shows an alert
	/// instead of casting, and a click within FightControl.STOP_INTERVAL seconds of
	/// FightControl.attackTime is dropped.
	/// </summary>
	private void OnActiveSkillClick(GameObject go)
	{
		if (GlobalVar.player.isJumping || GlobalVar.player.isSwim)
		{
			return;
		}
		SkillItem skillItem = go.GetComponent<SkillItem>();
		if (skillItem != null && skillItem.canUse)
		{
			if (skillItem.Gray)
			{
				OperateAlert.getInstance().show(LanUtil.getValue("101730"));
			}
			else
			{
				if (Time.realtimeSinceStartup - FightControl.attackTime < FightControl.STOP_INTERVAL)
				{
					return;
				}
				GlobalVar.fight.useSkill(skillItem.skillID);
			}
		}
	}

	public void UpdateSkillCD(int skillID)
	{
		if (!SkillDataCenter.skillCDList.ContainsKey(skillID))
		{
			this.SetSkillCool(skillID, 0f);
		}
		else
		{
			double cdEndTime = SkillDataCenter.skillCDList[skillID];
			// Integer division truncates the tick count to whole seconds before the subtraction.
			// An end time at or before now gives zero or negative remaining time.
			double nowSeconds = TimeUtil.getNowTick() / 1000L;
			float cdTime = (float)(cdEndTime - nowSeconds);
			this.SetSkillCool(skillID, cdTime);
		}
	}

	public void SkillCool(int skillID)
	{
		for (int i = 0; i < this.skillItems.Length; i++)
		{
			float coolTime = 0.1f;
			if (skillID == this.skillItems[i].skillID)
			{
				coolTime = JsonUtil.getFloat(SkillConfig.getPlayerConfig(), skillID + ".cool");
				// Cooldown is the configured cool times the GetSubCD factor. For example, cool 10
				// with factor 0.8 stores now + 8 and shows 8 seconds. Only the first matching icon
				// is updated.
				coolTime *= SkillConfig.GetSubCD(skillID);
				double nowSeconds = TimeUtil.getNowTick() / 1000L;
				SkillDataCenter.skillCDList[skillID] = nowSeconds + (double)coolTime;
				this.skillItems[i].SetCDTime(coolTime);
				return;
			}
		}
	}

	private void SetSkillCool(int skillID, float cdTime)
	{
		SkillItem skillIcon = this.GetSkillIcon(skillID);
		if (skillIcon == null)
		{
			return;
		}
		skillIcon.SetCDTime(cdTime);
	}

	public SkillItem GetSkillIcon(int skillID)
	{
		for (int i = 0; i < this.skillItems.Length; i++)
		{
			if (this.skillItems[i].skillID == skillID)
			{
				return this.skillItems[i];
			}
		}
		return null;
	}

	public void UpdateMp(bool isHasMp, uint curMp)
	{
		for (int i = 0; i < this.skillItems.Length; i++)
		{
			if (this.skillItems[i].skillID > 0)
			{
				if (isHasMp)
				{
					this.skillItems[i].Gray = false;
				}
				else
				{
					SkillListVO skillListVO;
					if (SkillDataCenter.skillData.TryGetValue(this.skillItems[i].skillID, out skillListVO))
					{
						// Grays the icon when the skill's mp cost exceeds curMp. Skills absent
						// from skillData keep their previous gray state.
						this.skillItems[i].Gray = (skillListVO.mp > (long)((ulong)curMp));
					}
				}
			}
		}
	}

	public override void dispose()
	{
		base.dispose();
	}
}
