/*
 * PureMVC command that routes skill notifications by name to SkillProxy. It casts the body to the
 * matching message type for level-up and scheme changes, and ignores any other name.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns;

public class SkillCommand : SimpleCommand
{
	private SkillProxy proxy;

	public override void Execute(INotification notification)
	{
		object body = notification.Body;
		string name = notification.Name;
		// The proxy is looked up once and then cached for later Execute calls on this instance.
		if (this.proxy == null)
		{
			this.proxy = (base.Facade.RetrieveProxy(SkillProxy.NAME) as SkillProxy);
		}
		if (name != null)
		{
			if (name == "sHellSkillUp")
			{
				msg.AddSkillLv sHellSkillUp = (msg.AddSkillLv)body;
				this.proxy.sLevelUp(sHellSkillUp);
				return;
			}
			if (name == "sChangeSkillScheme")
			{
				msg.UpdatePanelSkill sUpdatePanelSkill = (msg.UpdatePanelSkill)body;
				this.proxy.sUpdatePanelSkill(sUpdatePanelSkill);
				return;
			}
			if (name == "sSkillCDList")
			{
				this.proxy.sSkillCDList();
				return;
			}
			if (name == "sGetReikiSkill")
			{
				this.proxy.sGetReikiSkill();
				return;
			}
		}
	}
}
