/*
 * Renders one beast row in a draggable list: a board, a scaled head image, a name and a score,
 * plus a selection frame, a fighting badge and a red dot. setData builds the widgets once and then
 * fills them via Todata, while updateData only refills them. UpdataHead reuses the head widget on
 * later updates and styles the row from the beast's state. Clicking the row broadcasts the bound
 * BeastListInfo as "gChooseBeast".
 */
using AssemblyCSharp;
using msg;
using UnityEngine;

public class BeastLeftCell : DragNewCell
{
	private UILabel m_nameLabel;

	private UILabel m_labScore;

	private UISprite m_bgIcon;

	private UIAtlasSimpleBg m_iconHead;

	private UIAtlasSimpleBg m_fight;

	private UILabel m_scoreSpr;

	public UISprite m_chooseBg;

	public UISprite boadSprite;

	public BeastListInfo m_data;

	private bool isCreate = false;

	private UIScrollView swView;

	private GameObject m_sprGo;

	private UISprite redPoint;

	protected override void createChildren()
	{
		// The handler is assigned before base setup runs, so the base class sees it when building
		// its own children.
		this.onClick = new UIEventListener.VoidDelegate(this.OnClickThis);
		base.createChildren();
	}

	protected override void setData(object data)
	{
		this.boadSprite = UICreate.createUISprite(base.gameObject, "board4_1", 0f, 0f, null, MyUISettings.atlas4);
		this.boadSprite.SetDimensions(280, 100);
		this.boadSprite.depth = 0;
		this.m_chooseBg = UICreate.createUISprite(base.gameObject, "frame_xuanzhong", 0f, 0f);
		this.m_chooseBg.SetDimensions(288, 110);
		this.m_chooseBg.depth = 5;
		this.m_chooseBg.gameObject.SetActive(false);
		this.m_bgIcon = UICreate.createUISprite(base.gameObject, "toolBG_1", -89f, 0f);
		this.m_bgIcon.depth = 2;
		this.m_fight = UICreate.createUIAtlasSimpleBg(base.gameObject, UrlManager.ModuleAtlasPath("Beast", "zhuzhanzhong"), -122, 30, 42, 44, 0f);
		this.m_fight.setDepth(4);
		this.m_nameLabel = UICreate.createLabelType(base.gameObject, "", 124, 0, 0, 1, 1, 24);
		this.m_nameLabel.depth = 2;
		this.m_nameLabel.pivot = UIWidget.Pivot.Right;
		this.m_nameLabel.transform.localPosition = new Vector3(-32f, 22f);
		this.m_scoreSpr = UICreate.createLabelType(base.gameObject, LanUtil.getValue(310193), 129, -8, -10, 1, 1, 22);
		this.m_labScore = UICreate.createLabelType(base.gameObject, "", 129, 0, 0, 1, 1, 22);
		this.m_labScore.depth = 2;
		this.m_labScore.pivot = UIWidget.Pivot.Right;
		this.m_labScore.transform.localPosition = new Vector3(19f, -10f);
		// The red dot is created after Todata, so the first fill never depends on it, and
		// SetRedPoint is only usable once setData has run.
		this.Todata(data);
		this.redPoint = UICreate.createUISprite(base.gameObject, "hongdian", 125f, 35f, null, null);
		this.redPoint.depth = this.boadSprite.depth + 5;
		this.redPoint.gameObject.SetActive(false);
	}

	public void SetRedPoint(bool state)
	{
		this.redPoint.gameObject.SetActive(state);
	}

	public override void updateData(object data)
	{
		this.Todata(data);
	}

	private void Todata(object data)
	{
		if (data == null)
		{
			return;
		}
		// Data of another type leaves m_data null and the row keeps its earlier contents.
		this.m_data = (data as BeastListInfo);
		if (this.m_data != null)
		{
			this.UpdataHead();
			return;
		}
	}

	private void OnClickThis(GameObject obj)
	{
		AppFacade.getInstance().SendNotification("gChooseBeast", this.m_data);
	}

	private void UpdataHead()
	{
		if (this.m_iconHead != null)
		{
			this.m_iconHead.Url = UrlManager.ModuleAtlasPath("Beast", this.m_data.m_index.ToString());
		}
		else
		{
			// The head sits in its own container scaled to 0.45, so the 212×224 image shows at
			// about 95×101.
			this.m_sprGo = UICreate.createGameObject(base.gameObject, -87f, 0f, 0f);
			this.m_iconHead = UICreate.createUIAtlasSimpleBg(this.m_sprGo, UrlManager.ModuleAtlasPath("Beast", this.m_data.m_index.ToString()), 0, 0, 212, 224, 0f);
			this.m_sprGo.transform.localScale = new Vector3(0.45f, 0.45f, 0.45f);
			this.m_iconHead.setDepth(3);
		}
		if (this.m_data.beastInfo != null)
		{
			int state = this.m_data.beastInfo.state;
			// State 0 greys the head and text; 1 shows normal green text; 2 also shows the
			// fighting badge; any other state keeps the previous styling.
			if (state != 0)
			{
				if (state != 1)
				{
					if (state == 2)
					{
						this.m_iconHead.setGray(false);
						this.m_fight.gameObject.SetActive(true);
						this.m_scoreSpr.color = new Color(0f, 0.47058824f, 0.09803922f);
						this.m_labScore.color = new Color(0f, 0.47058824f, 0.09803922f);
					}
				}
				else
				{
					this.m_iconHead.setGray(false);
					this.m_fight.gameObject.SetActive(false);
					this.m_scoreSpr.color = new Color(0f, 0.47058824f, 0.09803922f);
					this.m_labScore.color = new Color(0f, 0.47058824f, 0.09803922f);
				}
			}
			else
			{
				this.m_iconHead.setGray(true);
				this.m_fight.gameObject.SetActive(false);
				this.m_scoreSpr.color = new Color(0.50980395f, 0.50980395f, 0.50980395f);
				this.m_labScore.color = new Color(0.50980395f, 0.50980395f, 0.50980395f);
			}
		}
		this.m_nameLabel.text = this.m_data.m_name;
		this.m_labScore.text = this.m_data.m_score.ToString();
	}
}
