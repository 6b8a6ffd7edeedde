/*
 * A scrollable list row that shows one task entry: a board, a description filled with a target
 * count, a "done/total" progress label, an item icon and a go button. setData builds all widgets
 * once through Todata, and updateData then reuses them: it redraws the description and icon only
 * when the entry's id changes, but rewrites the progress text on every call. The button either
 * opens the fireworks panel or runs the function given by the entry's m_openType.
 */
using AssemblyCSharp;
using UnityEngine;

public class OperationHighCell : DragNewCell
{
	/// <summary>
	/// Set only at the end of Todata, after every widget exists; updateData checks it so it never
	/// writes to widgets that were not built.
	/// </summary>
	private bool isCreate = false;

	private UILabel labDesc;

	private OperationHighRightData m_data;

	private ToolImage m_tooleImage;

	private Button m_GoBtn;

	private UISprite boadSprite;

	private UILabel m_progrss;

	private ToolVO m_vo;

	/// <summary>
	/// The entry shown before the latest updateData call, compared by m_id to decide whether the
	/// description and icon must be redrawn.
	/// </summary>
	private OperationHighRightData m_oldData;

	protected override void setData(object data)
	{
		Todata(data);
	}

	public override void updateData(object data)
	{
		m_oldData = m_data;
		m_data = (data as OperationHighRightData);
		if (m_data == null)
		{
			return;
		}
		if (!isCreate)
		{
			return;
		}
		// Progress can change while the row keeps the same entry, so it is refreshed every time.
		// Example: id 5 at 2/10 then id 5 at 3/10 only rewrites the progress label.
		if (this.m_oldData.m_id != this.m_data.m_id)
		{
			UpdataPanel();
		}
		UpdataProgress();
	}

	private void Todata(object data)
	{
		if (data == null)
		{
			return;
		}
		this.m_data = (data as OperationHighRightData);
		if (this.m_data == null)
		{
			return;
		}
		boadSprite = UICreate.createUISprite(base.gameObject, "board3_1", -23f, 0f, null, MyUISettings.atlas4);
		boadSprite.SetDimensions(394, 120);
		boadSprite.depth = 0;
		// m_des is a format string whose {0} receives m_hightCount.
		labDesc = UICreate.createLabelType(base.gameObject, string.Format(this.m_data.m_des, this.m_data.m_hightCount), 124, 0, 0, 280, 50, 22);
		labDesc.pivot = UIWidget.Pivot.Left;
		labDesc.transform.localPosition = new Vector3(-117f, 20f, 0f);
		m_progrss = UICreate.createLabelType(base.gameObject, $"{this.m_data.m_countNum}/{this.m_data.m_allNum}", 127, -115, -20, 1, 1, 22);
		m_progrss.pivot = UIWidget.Pivot.Left;
		m_progrss.transform.localPosition = new Vector3(-115f, -20f, 0f);
		m_tooleImage = UICreate.create<ToolImage>(base.gameObject, -165f, 0f, 0f);
		m_tooleImage.setDepth(2);
		m_tooleImage.isCountLabelShow = false;
		m_tooleImage.enable = false;
		m_vo = MoreUtil.getVoById(this.m_data.m_iconId);
		m_tooleImage.Value = m_vo;
		m_GoBtn = UICreate.createButton(base.gameObject, LanUtil.getValue(275008), 107, -25, 120, 50, 24);
		m_GoBtn.setDepth(2);
		m_GoBtn.styleName = "ButtonSure";
		m_GoBtn.onClick = OnClickGet;
		// Null or non-OperationHighRightData input returns before here, so isCreate stays false
		// and later updateData calls only store the data.
		isCreate = true;
	}

	private void UpdataPanel()
	{
		labDesc.text = string.Format(m_data.m_des, m_data.m_hightCount);
		m_vo = MoreUtil.getVoById(m_data.m_iconId);
		m_tooleImage.Value = m_vo;
	}

	private void UpdataProgress()
	{
		m_progrss.text = $"{m_data.m_countNum}/{m_data.m_allNum}";
	}

	private void OnClickGet(GameObject obj)
	{
		// Type 3 opens the fireworks panel through a "menuOpen" notification; every other type
		// goes through FunctionManager with m_openType.
		if (this.m_data.m_type == 3)
		{
			AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("OperationFireworksPanel"));
		}
		else
		{
			FunctionManager.GetInstance().DoFunction(this.m_data.m_openType);
		}
	}
}
