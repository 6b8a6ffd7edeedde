/*
 * Draws one skill slot in the innate skill grid: SetUI builds the ring, icon, red-point marker and
 * level text, and ChangeUI refreshes them from data. Clicking the icon moves a single selection
 * ring onto this slot and asks SkillInnateWindow to show this skill's tip.
 */
using UnityEngine;

public class InnateSkillItemImage : MonoBehaviour {

	private UIAtlasImage ItemImg;
	/// <summary>
	/// Static, so one ring is shared by every slot and moved to whichever was clicked last.
	/// </summary>
	private static UIAtlasImage selected;
	private UILabel activiteLv;
	public InnateSkillVo data;
	private UISprite redPointIcon;
	void Start () {
			
	}
	
	void ClickSelected(GameObject go)
	{
		SelectedUI ();
	}
	
	public void SelectedUI()
	{
		if(selected == null)
		{
			// Created on the first selection, parented to that slot; later selections re-parent
			// and recentre it instead.
			selected = UICreate.createUIAtlasImage(this.gameObject,UrlManager.ModuleAtlasPath("skillInnate","skill_quan_xz"),0,0,105,105);
			selected.gameObject.AddComponent<UIDragPanelContents>();
			selected.setDepth(5);
		}
		else
		{
			selected.transform.parent = gameObject.transform;
			selected.transform.localPosition = Vector2.zero;
		}
		
		// The window records this slot as the selected one before building the tip for its data.
		SkillInnateWindow.instance.SkillUnitUI = this;
		SkillInnateWindow.instance.CreateInnateSkillVoTips (data);
	}
	public void SetUI (InnateSkillVo vo) {
		
		// The ring carries the collider and drag contents so the slot both receives input and
		// scrolls its list.
		UIAtlasImage zhaodaoImg = UICreate.createUIAtlasImage(this.gameObject,UrlManager.ModuleAtlasPath("skill","skill_quan"),0,0,90,90);
		zhaodaoImg.setBoxColliderPro(Vector3.zero,new Vector3(330,230,0));
		zhaodaoImg.gameObject.AddComponent<UIDragPanelContents>();
		zhaodaoImg.setDepth(1);
		ItemImg = UICreate.createUIAtlasImage(zhaodaoImg.gameObject,vo.url,0,0,72,72);

		ItemImg.setDepth(2);
		redPointIcon = UICreate.createUISprite (ItemImg.gameObject, "hongdian",27,27);
		redPointIcon.depth = 6;
		redPointIcon.gameObject.SetActive (vo.isRedPoint);

		activiteLv = UICreate.createLabel(ItemImg.gameObject, "5/5",0,-35,100,30,18);
		activiteLv.depth = 6;
		activiteLv.text = vo.currentLv + "/" + vo.maxLv;
		activiteLv.effectStyle = UILabel.Effect.Outline;

		ItemImg.gameObject.AddComponent<UIDragPanelContents>();
		ItemImg.onClick = ClickSelected;
		this.gameObject.name = vo.id;
		data = vo;

		bool isChatSkillActive = InnateManager.getInstance().ChatSkillActive (data);
		// The icon is greyed whenever ChatSkillActive returns false for this skill.
		ItemImg.setGray (!isChatSkillActive);
	}

	/// <summary>
	/// Reads data as it is now, so callers update the InnateSkillVo first; requires SetUI to have
	/// created the widgets.
	/// </summary>
	public void ChangeUI()
	{
		activiteLv.text = data.currentLv + "/" + data.maxLv;
		ItemImg.Url = data.url;
		this.gameObject.name = data.id;
		redPointIcon.gameObject.SetActive (data.isRedPoint);
		bool isChatSkillActive = InnateManager.getInstance().ChatSkillActive (data);
		ItemImg.setGray (!isChatSkillActive);
	}
}
