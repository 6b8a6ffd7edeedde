/*
 * Draws one character slot in the role-selection list: a career background that swaps between a
 * default and a selected sprite, plus a name-and-level label. Start builds the widgets, then
 * replays SetData and setSelect, so values passed in earlier are only stored and take effect once
 * the widgets exist. Pressing either background raises onSelected with this slot's GameObject.
 */
using System;
using msg;
using UnityEngine;

public class ButtonChooseItem : MonoBehaviour
{
	/// <summary>
	/// Handler type for onSelected; it receives the slot's own GameObject, not the pressed sprite.
	/// </summary>
	public delegate void onSelectedDele(GameObject o);

	private UISprite m_bgDefault;

	private UISprite m_bgSelected;

	private UISprite m_iconSprite;

	private UISprite m_addSprite;

	private UILabel m_nameLabel;

	private UILabel m_levelLabel;

	private int career = 1;

	private bool selected;

	public onSelectedDele onSelected;

	public CharactorInfo m_itemInfo;

	private RoleChoose m_roleChoose;

	private void Start()
	{
		Init();
	}

	private void Init()
	{
		// An empty slot uses "career_3" for both backgrounds, so selecting it swaps between
		// identical images.
		if (m_itemInfo == null)
		{
			m_bgDefault = UICreate.createUISprite(base.gameObject, "career_3", -20f, 0f, onPressd, Loginregister.atlas);
			m_bgDefault.SetDimensions(93, 93);
			m_bgSelected = UICreate.createUISprite(base.gameObject, "career_3", -20f, 0f, onPressd, Loginregister.atlas);
		}
		else
		{
			// occ / 100 gives the career number: occ 201 yields "career_2" and, for the selected
			// state, "career_2_1".
			m_bgDefault = UICreate.createUISprite(base.gameObject, "career_" + (m_itemInfo.occ / 100).ToString(), -20f, 0f, onPressd, Loginregister.atlas);
			m_bgDefault.SetDimensions(93, 93);
			m_bgSelected = UICreate.createUISprite(base.gameObject, "career_" + (m_itemInfo.occ / 100).ToString() + "_1", -20f, 0f, onPressd, Loginregister.atlas);
		}
		m_nameLabel = UICreate.create<UILabel>(base.gameObject, 0f, 0f, 0f);
		m_nameLabel.pivot = UIWidget.Pivot.Left;
		m_nameLabel.fontSize = 24;
		m_nameLabel.depth = 3;
		// Without a bitmap font the label falls back to MyUISettings.font at one point smaller.
		if (m_nameLabel.bitmapFont == null)
		{
			m_nameLabel.fontSize = 23;
			m_nameLabel.bitmapFont = MyUISettings.font;
		}
		m_nameLabel.transform.localPosition = new Vector3(27f, 0f, 0f);
		m_nameLabel.width = 250;
		m_nameLabel.height = 47;
		m_nameLabel.effectStyle = UILabel.Effect.Outline;
		m_nameLabel.effectColor = new Color32(70, 80, 90, 255);
		SetData(m_itemInfo, m_roleChoose);
		setSelect(selected);
	}

	private void onPressd(GameObject o)
	{
		if (CreateRole.effevtGo != null)
		{
			CreateRole.effevtGo.SetActive(false);
			CreateRole.effevtGo.SetActive(true);
		}
		// onSelected must be assigned before a press arrives, otherwise invoking it throws.
		onSelected(base.gameObject);
	}

	public void setSelect(bool b)
	{
		selected = b;
		// Before Init the widgets do not exist, so only the flag is kept; Init calls setSelect
		// again with it.
		if (m_bgDefault == null)
		{
			return;
		}
		m_nameLabel.color = ((!b) ? new Color32(180, 200, 210, byte.MaxValue) : new Color32(byte.MaxValue, 225, 15, byte.MaxValue));
		m_bgDefault.enabled = !b;
		m_bgSelected.enabled = b;
	}

	public void SetData(CharactorInfo info, RoleChoose roleChoose)
	{
		m_roleChoose = roleChoose;
		m_itemInfo = info;
		if (m_bgDefault == null)
		{
		}
		else if (info == null)
		{
			// An empty slot hides the label, but the background stays so the slot can still be
			// pressed.
			ShowName(false);
		}
		else
		{
			ShowName();
			m_nameLabel.text = m_itemInfo.name + "  lv" + ChangeoccManager.GetInstance().GetLevellabbylvocc(m_itemInfo.level, m_itemInfo.occ);
			m_nameLabel.color = new Color32(180, 200, 210, byte.MaxValue);
		}
	}

	private void ShowName(bool isShow = true)
	{
		m_nameLabel.gameObject.SetActive(isShow);
	}
}
