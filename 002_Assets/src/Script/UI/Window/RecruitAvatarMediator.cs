/*
 * Defines a list cell that shows one recruitable role, and a mediator that routes three recruit
 * notifications to RecruitAvatarWindow. The cell fills its labels from a ProtoRpmRoleInfo in
 * setData. It tracks selection with a checkbox the player cannot click directly; selected(b) sets
 * both the checkbox and the highlight. The mediator only forwards messages: the role list to
 * onAvatarList, the confirm click to onAvatarClick and the first click to onChooseFirst.
 */
using System.Collections.Generic;
using PureMVC.Patterns;
using PureMVC.Interfaces;
using Proto;
using AssemblyCSharp;

public class RecruitAvatarCell : ListCell
{
    public RecruitAvatarCell()
    {
    }

    private UISprite bg;
    private UISprite lineBg;
    private UILabel lblName;
    private UILabel lblLvl;
    private UILabel lblBattle;
	private CheckBox box;
	private UILabel lblcareer;
    protected override void createChildren()
    {
        lblName = UICreate.createLabel(this.gameObject, LanUtil.getValue("101411"), 26, -25);
        lblName.effectStyle = UILabel.Effect.None;
        lblLvl = UICreate.createLabel(this.gameObject, LanUtil.getValue("102601"), 268, -25);
        lblLvl.effectStyle = UILabel.Effect.None;
        lblLvl.pivot = UIWidget.Pivot.Center;
        lblLvl.transform.localPosition = new UnityEngine.Vector3(268, -25);
		lblcareer = UICreate.createLabel (this.gameObject, "", 161, -25);
		lblcareer.effectStyle = UILabel.Effect.None;
		lblcareer.pivot = UIWidget.Pivot.Center;
		lblcareer.transform.localPosition = new UnityEngine.Vector3(161, -25);
        lblBattle = UICreate.createLabel(this.gameObject, LanUtil.getValue("102602"));
        lblBattle.pivot = UIWidget.Pivot.Center;
        lblBattle.effectStyle = UILabel.Effect.None;
        lblBattle.transform.localPosition = new UnityEngine.Vector3(381, -25);

        bg = UICreate.createUISprite(this.gameObject, "defaultBaseboard6", 0, 0);
        bg.SetDimensions(432f, 45f, 1f);
		bg.transform.localPosition = new UnityEngine.Vector3(225, -25, 0.5f);
        bg.gameObject.SetActive(false);
        bg.depth = -1;

		box = UICreate.createCheckBox(this.gameObject, "", 466, -25);
		// check is called by name half a second later and disables the checkbox collider, so the
		// box only changes through selected.
		this.Invoke ("check", 0.5f);
        
    }

	private void check()
	{
		box.GetComponent<UnityEngine.BoxCollider>().enabled = false;
	}
	
	private string ShowCareer(int a)
	{
		string ret = "";
		// Careers 1 to 3 map to texts; any other value gives an empty string.
		switch (a) {
		case 1:
			ret = LanUtil.getValue(110310);
			break;
		case 2:
			ret = LanUtil.getValue(110311);
			break;
		case 3:
			ret = LanUtil.getValue(110312);
			break;
		}
		return ret;
	}
	
    protected override void setData(object data)
    {
		ProtoRpmRoleInfo vo = data as ProtoRpmRoleInfo;
        lblName.text = vo.role_name;
		lblLvl.text = Show(vo.level);
		lblcareer.text = ShowCareer(vo.career);
		lblBattle.text = vo.force.ToString();
        
    }
	
	public  string Show(int lvl)
	{
		// The level packs two numbers. 2045 splits into 2 and 45, which are formatted with text
		// 110215. 45 splits into 0 and 45, so only 45 is formatted, with 110216.
		int zsLvl = lvl / 1000;
		int vipLvl = lvl % 1000;
		if(zsLvl > 0)
			return string.Format(LanUtil.getValue(110215), zsLvl, vipLvl);
		return string.Format(LanUtil.getValue(110216), vipLvl);
	}

    /// <summary>
    /// Reads the checkbox, which selected keeps in step with the background highlight.
    /// </summary>
    public bool isChecked()
    {
        return box.Selected;
    }
	public override void selected(bool b)
	{
        bg.gameObject.SetActive(b);
		box.Selected = b;
	}

    public void SetEnable(bool isEnable)
    {
        // Only tints the checkbox background; it does not change whether the cell can be selected.
        box.bg.color = isEnable? UnityEngine.Color.white : UnityEngine.Color.grey;
    }
}

public class RecruitAvatarMediator : Mediator
{
	public const string NAME = "RecruitAvatarMediator";		
	public RecruitAvatarMediator(string mediatorName = null,UnityEngine.Component viewComponent = null):base(mediatorName,viewComponent){}
	
	/// <summary>
	/// Returns null when the view component is not a RecruitAvatarWindow, because of the as cast.
	/// </summary>
	public new RecruitAvatarWindow view
	{
		get{ 
			return ViewComponent as RecruitAvatarWindow;	
		}
	}
	
	/// <summary>
	/// Only these three notifications reach HandleNotification.
	/// </summary>
	public override IList<string> ListNotificationInterests()
	{
		IList<string> list = new List<string>();
		list.Add ("rFubenAvatarList");
        list.Add("rFubenAvatarConfirmClick");
        list.Add("rFubenAvatarFirstClick");
		return list;
	}
	
	public override void HandleNotification(INotification notification)
	{
		string name = notification.Name;
		object msg = notification.Body;
		switch(name) 
		{
			case "rFubenAvatarList":

   				view.onAvatarList(msg as List<ProtoRpmRoleInfo>);
				break;	
            case "rFubenAvatarConfirmClick":
                view.onAvatarClick();
                break;
            case "rFubenAvatarFirstClick":
                view.onChooseFirst();
                break;
		}
	}		
}
