/// <summary>
/// Spawns a scripted user for a drama step and poses it lying down. start builds a UsData of the
/// gender opposite to the local player's, with fixed hp, position, direction, cloth and weapon. It
/// adds the user to the scene and polls check every tick. Once the avatar exists, check plays the
/// lie-down clip, moves the name label, reports completion and hands over to check2, which resets
/// the label when "wait" plays.
/// </summary>
public class DramaExeAddUser : IExeAction
{
	public UIEventListener.VoidDelegate onOver;
	public DramaExeVO data;
	
	private AssemblyCSharp.ThingPlayer thing;
	
	public void start()
	{
		DramaControl2.currentExe = this;
		
		var usData = new AssemblyCSharp.UsData();
		usData.roleId = this.data.thingId;
		// Gender 1 in player data gives a gender-2 user and vice versa; the nickname comes from
		// the language key that matches the chosen gender.
		if (PlayerData.getInstance().data.gender == 1)
		{
			usData.gender = 2;
			usData.nickname = LanUtil.getValue("100103");
		}
		else
		{
			usData.gender = 1;
			usData.nickname = LanUtil.getValue("100104");
		}
		usData.hp = usData.maxHp = 5.0;
		usData.px = 3435;
		usData.py = 3890;
		usData.dir = -135;
		usData.category = "roles";
		usData.kind = AssemblyCSharp.AnKind.USER;
		usData.space_id = PlayerData.getInstance().data.space_id;
		
		// The source model id depends on the chosen gender, so gender must already be set.
		usData.srcCid = AssemblyCSharp.AnUtil.getUserCId(1, usData.gender);
		
		usData.equipList[ToolUtil.PART_CLOTH] = new EquipVO();
		usData.equipList[ToolUtil.PART_WEAPON_1] = new EquipVO();
		if (usData.gender == 1)
		{
			usData.equipList[ToolUtil.PART_CLOTH].id = "103021005";
			usData.equipList[ToolUtil.PART_CLOTH].srcCid = "10004";
			usData.equipList[ToolUtil.PART_WEAPON_1].id = "100111004";
			usData.equipList[ToolUtil.PART_WEAPON_1].srcCid = "weapon_11004";
		}
		else
		{
			usData.equipList[ToolUtil.PART_CLOTH].id = "103022005";
			usData.equipList[ToolUtil.PART_CLOTH].srcCid = "20004";
			usData.equipList[ToolUtil.PART_WEAPON_1].id = "100112004";
			usData.equipList[ToolUtil.PART_WEAPON_1].srcCid = "weapon_21004";
		}

		this.thing = AssemblyCSharp.ThingUtil.addUser(usData);
		this.thing.performancePriority = 1;
		this.thing.updateInView();
		FrameTimerManager.getInstance().add(1, 0, new FrameTimeItem.OnTick0(this.check), null, -1);
	}
	
	private void check()
	{
		if (this.thing.avatar != null)
		{
			if (this.thing.data.gender == 1)
			{
				this.thing.avatar.animation.Play("b_liedown");
			}
			else
			{
				this.thing.avatar.animation.Play("g_liedown");
			}
			
			// Shifts the name label to fit the lying pose; check2 puts it back at zero later.
			this.thing.avatar.transform.Find("root/root_zhixing/name/Label").localPosition = new UnityEngine.Vector3(-2.02f, 1.15f, 0f);

			FrameTimerManager.getInstance().remove(new FrameTimeItem.OnTick0(this.check));
			onOver(null);
			FrameTimerManager.getInstance().add(1, 0, new FrameTimeItem.OnTick0(this.check2), null, -1);
		}
	}
	
	private void check2()
	{
		if (this.thing.avatar == null)
		{
			FrameTimerManager.getInstance().remove(new FrameTimeItem.OnTick0(this.check2));
		}
		else if (this.thing.avatar.animation.IsPlaying("wait"))
		{
			// When the "wait" clip plays, the label offset is undone and check2 stops polling.
			this.thing.avatar.transform.Find("root/root_zhixing/name/Label").localPosition = UnityEngine.Vector3.zero;
			FrameTimerManager.getInstance().remove(new FrameTimeItem.OnTick0(this.check2));
		}
	}
	
	/// <summary>
	/// Only the two polls are cancelled; the spawned user stays in the scene.
	/// </summary>
	public void dispose()
	{
		FrameTimerManager.getInstance().remove(new FrameTimeItem.OnTick0(this.check));
		FrameTimerManager.getInstance().remove(new FrameTimeItem.OnTick0(this.check2));
	}
}
