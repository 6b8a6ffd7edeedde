/*
 * Popup for one zhenfa entry at a given level. getInstance creates a single shared window on a new
 * GameObject. setData stores the id and level and fills four labels from the zhanfa config entry
 * at "id.lvl". The button sends sFubenZhenFa with the id and closes the popup. A setData before
 * OnStart only stores the values, and initUI replays them when id is nonzero.
 */
using AssemblyCSharp;
using System.Collections.Generic;
using UnityEngine;


public class FuBenZhenfaPopup:Window
{
	public static FuBenZhenfaPopup instance;
	private UILabel lblName;
	private UILabel lblDesc;
	private UILabel lblNeed;
	private UILabel lblDesc2;
	private Button btnUp;
	private int id;
	private int lvl;
	protected override void OnStart()
	{
		this.initUI();
		setBGStyle("cellbg1");
	}
	private void initUI()
	{
		setSize(255, 180);
		lblName = UICreate.createLabel(content, "", 15, 8, 100, 30, 20);
		lblName.color = new Color(0, 1, 0);
		lblDesc = UICreate.createLabel(content, "", 15, -15, 100, 30, 20);
		lblDesc.fontSize = 15;
		lblNeed = UICreate.createLabel(content, "", 15, -38, 100, 30, 20);
		lblNeed.fontSize = 15;
		lblDesc2 = UICreate.createLabel(content, "", 15, -61, 100, 30, 20);
		lblDesc2.fontSize = 15;

		btnUp = UICreate.createButton(content,"button", 0, 0, 154, 56, 28);
		btnUp.setText(LanUtil.getValue("102633"));
		btnUp.setLocation(130, -100, -10);
		btnUp.setSize(85, 40);
		btnUp.onClick = onUp;

		// The button's own click sound is off; onUp plays it itself.
		btnUp.isClickSound = false;

		if(id!=0)
			setData(id,lvl);

	}
	
	public override void show(){
		base.show();

	}

	public void setData(int id,int lvl)
	{
		this.id=id;
		this.lvl=lvl;
		// Labels don't exist until initUI, which calls setData again with the stored values.
		if (lblName == null) {
			return;
		}
		var data=JsonUtil.getMiniObject(ConfigManager.getInstance().getMiniJson("zhanfa"),id+"."+lvl) as Dictionary<string,object>;

		lblName.text = data["name"].ToString();

		lblDesc.text=LanUtil.getValue("102634")+data["desc"];
		
		lblDesc2.text=LanUtil.getValue("102635")+data["next"];
		
		lblNeed.text=LanUtil.getValue("102636")+data["zhenlin"];
	}

	private void onUp(GameObject g)
	{
		AudioUtil.playClickBtnSound();
		AppFacade.getInstance ().SendNotification ("sFubenZhenFa", this.id);
		this.destroy();
		// Clearing instance makes the next getInstance build a fresh popup.
		instance = null;
	}
	

	public static FuBenZhenfaPopup getInstance()
	{
		if(instance==null)
		{
			GameObject g= new GameObject();
			instance=g.AddComponent<FuBenZhenfaPopup>();
			g.name = "myAlert";
		}
		return instance;
	}
}
