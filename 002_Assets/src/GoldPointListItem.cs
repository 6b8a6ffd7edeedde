///<summary> 点金菜单二级菜单</summary>
using UnityEngine;


/// <summary>
/// A second-level menu entry for one grade. SetData must run before Start, which reads the display
/// name and the type id; Start builds the highlight background, line, label and collider, then
/// selects itself if its type id equals GoldPointWindow.m_grade.
/// </summary>
public class GoldPointListItem : MonoBehaviour 
{
	private UISprite rootBg;
	private UILabel nameLabel; 
	
	/// <summary>
	/// This field hides the inherited Object.name; it holds the label text built in SetData, not
	/// the GameObject's name.
	/// </summary>
	private string name;
	
	private BoxCollider bc;
	
	private UIEventListener listener;
	
	private int mainType;
	
	private GoldPointManager.GoldButtonData m_data;
	
	private OpenGoldData m_opendata;
	 
	void Start () 
	{
		rootBg = UICreate.createUISprite( gameObject, "btn7" ,-3,0);
		rootBg.SetDimensions(246f,68f,1f);
		rootBg.gameObject.SetActive(false);
		
		UISprite line = UICreate.createUISprite(gameObject,"Line",-40,-32);
		line.SetDimensions(355,6);
		
		nameLabel = UICreate.createLabelType( gameObject, name ,  101 , 0 , 0 ,1,1,20);
		nameLabel.effectStyle = UILabel.Effect.None;
		nameLabel.fontSize=24;
		nameLabel.pivot = UIWidget.Pivot.Center;
		nameLabel.name = "nameLabel";
		nameLabel.spacingX=1;
		nameLabel.transform.localPosition=new Vector3(-13,0,0);
		nameLabel.depth = 1;
		
		//初始化滚动类型
		gameObject.AddComponent<UIDragPanelContents>();
		bc = gameObject.AddComponent<BoxCollider>();
		bc.center = Vector3.zero;
		bc.size = new Vector3(194,50);
		listener = gameObject.AddComponent<UIEventListener>();
		listener.onClick = OnAllClick;
		
		if(m_data.m_typeId == GoldPointWindow.m_grade)
		{
			OnAllClick(gameObject);
		}
	}
	
	private void OnAllClick(GameObject go)
	{
		if(m_opendata!=null)
		{
			// A player below the grade's open level gets a floating message, and the selection is
			// left unchanged.
			if(PlayerData.getInstance().data.level < m_opendata.m_openLevel)
			{
				FloatTextControl.Show(string.Format(LanUtil.getValue(221005),m_opendata.m_openLevel,m_data.m_name));
				return;
			}
		}
		
		// CompoundCenter.NowCompoundCell is shared by all items and holds the one currently
		// selected; the previous holder is deselected before this one takes its place.
		if(CompoundCenter.NowCompoundCell==null)
		{
			CompoundCenter.NowCompoundCell = go;
			Select(true);
		}
		else
		{
			CompoundCenter.NowCompoundCell.GetComponent<GoldPointListItem>().Select(false);
			CompoundCenter.NowCompoundCell = go;
			Select(true);
		}
	}
	
	public void SetData(int type,GoldPointManager.GoldButtonData obj)
	{
		mainType = type;
		m_data = obj;
		m_opendata = GoldPointManager.GetInstance().GetOpenData(obj.m_typeId);
		// GetOpenData must return an entry for this type id, because its open level is read here
		// and in Select.
		name = "[3c646e]"+string.Format(LanUtil.getValue(221007),m_data.m_name,m_opendata.m_openLevel);
	}
	
	/// <summary>
	/// 清理这条
	/// </summary>
	public void Clean()
	{
		if (rootBg != null)
        {
            Object.Destroy(rootBg.gameObject);
		}
        if (nameLabel != null)
        {
            Object.Destroy(nameLabel.gameObject);
        }
        Object.Destroy(this.gameObject);
	}
	
	
	private void Select(bool s)
	{
		if(s)
		{
			rootBg.gameObject.SetActive(true);
			nameLabel.text="[82460a]"+string.Format(LanUtil.getValue(221007),m_data.m_name,m_opendata.m_openLevel);
			
			if(GoldPointWindow.m_OnClickSelect!=null)
			{
				// Unlike GoldPoinButtonCell, the list item sends -1 as the main type and its own
				// type id as the grade.
				GoldPointWindow.m_OnClickSelect(true,-1, m_data.m_typeId);
			}
		}
		else{
			rootBg.gameObject.SetActive(false);
			nameLabel.text="[3c646e]"+string.Format(LanUtil.getValue(221007),m_data.m_name,m_opendata.m_openLevel);
		}
	}
}
