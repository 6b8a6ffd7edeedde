/*
 * Window that hosts the mount screen and ties it to a MountMediator. OnStart builds the UI: a
 * button list and a MountPanel, both placed under content. OnLaterStart then creates and registers
 * the mediator. destroy undoes this work: it clears the static instance, disposes the panel,
 * releases the mount atlas and removes the mediator.
 */
using UnityEngine;
using AssemblyCSharp;
using Proto;

public class MountWindow : Window
{
	private MountMediator mountMediator;
	public MountPanel mountPanel;
	public static MountWindow instance = null;
	private MountWindow()
	{
		// The static instance is set on construction and cleared in destroy, so other code can
		// reach the open window.
		instance = this;
	}
	
	protected override void OnStart()
	{
		InitUI();
	}
	
	protected override void OnLaterStart()
	{
		base.OnLaterStart();
		// The mediator is only created here, so destroy depends on OnLaterStart having run before
		// it can remove mountMediator.
		mountMediator = new MountMediator(this);
		AppFacade.getInstance().RegisterMediator(mountMediator);
	}

	public override void show()
	{
		isHaveModel=true;
		base.show();
	}

	public override void destroy ()
	{
		instance = null;
		if(mountPanel!=null)
			mountPanel.dispose();
		LoadManager.getInstance().removeResource(UrlManager.ModelPath("mount","uiatlas"));
		LoadManager.UnloadUnusedAssets();
		AppFacade.getInstance().RemoveMediator(mountMediator.MediatorName);
		base.destroy ();
	}
	
	protected void InitUI()
	{
		setSize(1000,570);
		gameObject.name = "mount";
				
		GameObject obj = new GameObject();
		LuaButtonList btns = obj.AddComponent<LuaButtonList>();
		obj.name = "ButtonListForPetMount";
		obj.layer = content.layer;
		// The new object is parented under content and takes content's layer, so it renders with
		// the window.
		obj.transform.parent = content.transform;
		btns.gameObject.transform.localPosition=new Vector3(-140,30,0);
		btns.setType(13, "mount", "ButtonSwitch");
		
		obj = new GameObject();
		obj.name = "petsPanel";
		mountPanel = obj.AddComponent<MountPanel>();
		obj.layer = content.layer;
		obj.transform.parent = content.transform;
		obj.transform.localPosition=new Vector3(0,28,0);
		mountPanel.transform.localScale=Vector3.one;
		
	}

	#region 带动物元宝

	public void setPanelMoney(Proto.Proto51400152 data)
	{
		// A money reply can arrive before InitUI or after disposal, so the panel is only updated
		// when it exists.
		if (mountPanel != null) 
		{
			mountPanel.setPanelMoney(data);
		}
	}

	#endregion
}
