/*
 * One selectable boss cell. createChildren builds the background, a hidden highlight and two
 * labels. setData fills them from a ProtoBossVO and lights the cell when its now_id equals its
 * BossSort. A click passes that BossSort to the enclosing BossBasePanel's rBossData.
 */
using UnityEngine;
using AssemblyCSharp;

/// <summary>A boss in BossBasePanel's list (data: a ProtoBossVO): its name and level, lit when selected; a click selects it.</summary>
public class DragItem : DragListCell
{
	public int id;

	private UISprite bg;
	private UISprite light;
	private UILabel lblName;
	private UILabel lblLevel;

	protected override void createChildren()
	{
		base.createChildren();
		bg = UICreate.createUISprite(gameObject, "defaultBaseboard6", 0, 0);
		bg.SetDimensions(150, 60);
		// Lets a drag that starts on the background scroll the list.
		bg.gameObject.AddComponent<UIDragPanelContents>();
		light = UICreate.createUISprite(gameObject, "select", 0, 0);
		light.SetDimensions(156, 65);
		light.depth = 2;
		light.gameObject.SetActive(false);
		lblName = UICreate.createLabel(gameObject, "", 0, 12, 140, 30, 20);
		lblName.depth = 3;
		lblLevel = UICreate.createLabel(gameObject, "", 0, -14, 140, 30, 18);
		lblLevel.depth = 3;
		UIEventListener.Get(bg.gameObject).onClick = onClick;
	}

	protected override void setData(object data)
	{
		ProtoBossVO vo = data as ProtoBossVO;
		// Data of another type leaves the cell unchanged, including id.
		if (vo == null) return;
		id = vo.BossSort;
		lblName.text = vo.BossName;
		lblLevel.text = "Lv." + vo.BossLevel;
		ShowLight(vo.now_id == vo.BossSort);
	}

	public void ShowLight(bool show)
	{
		if (light != null) light.gameObject.SetActive(show);
	}

	private void onClick(GameObject go)
	{
		BossBasePanel panel = NGUITools.FindInParents<BossBasePanel>(gameObject);
		if (panel != null) panel.rBossData(id);
	}
}
