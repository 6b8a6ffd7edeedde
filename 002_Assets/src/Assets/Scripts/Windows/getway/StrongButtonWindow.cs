/*
 * A singleton popup under the chat window that lists function-type buttons given in a
 * StrongBttonData. setDataBtton copies the data, sets the depth and then builds the UI on the
 * first call or refreshes the list on later calls. A full-screen collider and UpdateButton with an
 * empty list both close it. Close clears the static instance and panel type and destroys the
 * object, and OnDestroy routes through Close as well.
 */
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;
#region 模块信息
/*==========================================
// 模块名：StrongButtonWindow
// 模块描述：周边强化界面
//==========================================*/
#endregion 模块信息
public class StrongButtonWindow : MonoBehaviour
{
    /// <summary>
    /// True once InitUI has run; UpdateData and UpdateButton do nothing before that.
    /// </summary>
    private bool isCreat = false;
    private DragList m_dragList;
	private static StrongButtonWindow _instance;
    /// <summary>
    /// setDataBtton sets this to 15 before InitUI, so the list is first created at depth 18 and
    /// later SetDepth calls move it to 20.
    /// </summary>
    private int depth = 12;
    private List<string> m_buttonList;
    private static UIPanel m_panel;
    /// <summary>
    /// Static panel type of the open window, reset to None by Close.
    /// </summary>
    public static StrongPanelType m_type = StrongPanelType.None;
    private StrongBttonData m_panelData;
    
    private UIEventListener listener;
    private int blackBgDepth;
    private Vector3 blackBgp;
    private Transform tipsBG;

    private void InitUI()
	{
        UISprite m_tipSprite = UICreate.createUISprite(this.gameObject, "tips", 328, -45, null, null);
        m_tipSprite.SetDimensions(120, 252);

        // Without a title the background is bottom-anchored and set to 130×180 instead of 120×252.
        if (!m_panelData.isShowTitle)
        {
            m_tipSprite.pivot = UIWidget.Pivot.Bottom;
            m_tipSprite.SetDimensions(130, 180);
        }
      
        m_tipSprite.depth = -2;
        
        m_dragList = new DragList(this.gameObject, new UnityEngine.Vector4(-4, -97, 120, 242), DragList.Horizontal, "GainLiat");
        m_dragList.depth = depth + 3;
        m_dragList.setLocation(327, 50, 0);
        m_dragList.setCell<StrongButtonCell>(105, 295, 2, 1, 0, 0);
        m_dragList.getTileList.cellHeight = 45;
        // Cell width follows the sprite: 120 − 25 = 95 with a title, 130 − 25 = 105 without.
        m_dragList.getTileList.cellWidth = (float)m_tipSprite.width - 25;
        m_dragList.getTileList.maxPerLine = 1;
       
        #region 全屏幕关闭窗口
        GameObject tmpObj = new GameObject();
        tmpObj.transform.parent = transform;

        tmpObj.name = "CloseCollider";
        BoxCollider tmpCollider = tmpObj.AddComponent<BoxCollider>();
        tmpCollider.size = new Vector2(5000, 5000);
        tmpObj.AddComponent<UIWidget>();
        tmpObj.transform.localPosition = Vector3.zero;
        tmpObj.transform.localScale = Vector3.one;
        listener = UIEventListener.Get(tmpObj);
        listener.onClick = onClick;
        #endregion

        transform.localPosition = new Vector3(-90f, -60, -300f);
        isCreat = true;
        UpdateData();
	}

    public void setDataBtton(StrongBttonData planelData)
    {
        // Null data is ignored and the window keeps its current state.
        if (planelData == null) return;
        m_panelData = planelData;
        m_type = m_panelData.m_panelType;
        // The list is copied, so later changes to the caller's list do not change the shown
        // buttons.
        m_buttonList = new List<string>(m_panelData.m_fuctonBtn);
        // SetDepth runs before InitUI so the panel and the list are built on top of depth 15.
        SetDepth(15);
        if (isCreat)
        {
            UpdateData();
        }
        else
        {
            InitUI();
        }
    }

    public static void ForceClose()
    {
        // Does nothing when no window exists.
        if (_instance != null)
        {
            _instance.Close();
        }
    }
	
    private void UpdateData()
    {
        if (!isCreat) return;

        List<object> liststrong = new List<object>();
        for(int i=0; i<m_buttonList.Count; i++)
        {
            liststrong.Add(m_buttonList[i]);
        }
        
        m_dragList.setListData(liststrong);
    }

	public void Close ()
	{
		// Clearing _instance makes the next GetInstance build a new object.
		listener.onClick = null;
	    _instance = null;
        m_type = StrongPanelType.None;
		GameObject.Destroy(this.gameObject);
        
	}
	
	private void onClick(GameObject go)
	{
		Close();
	}

    public void SetPosition(float x,float y,float z = 0)
	{
		this.gameObject.transform.localPosition = new Vector3(x,y,y);
	}

    public void ReSetLocalScrol()
    {
        this.transform.localScale = Vector3.one;
    }	

    public void SetParent(Transform parent)
	{
		this.gameObject.transform.parent = parent;
	}

    public void SetDepth(int d)
    {
        // With d = 15: transparentBg at 16, panel at 17 and, once it exists, the list at 20.
        depth = d;
        tipsBG = transform.parent.FindChild("transparentBg");
        if (tipsBG != null)
        {
            blackBgDepth = tipsBG.GetComponent<UIPanel>().depth;
            blackBgp = tipsBG.transform.localPosition;
            tipsBG.GetComponent<UIPanel>().depth = d + 1;
            tipsBG.transform.localPosition = new Vector3(blackBgp.x, blackBgp.y, -400);
        }

        m_panel.depth = d + 2;
        if (m_dragList != null)
        {
            m_dragList.depth = depth + 5;
        }
    }

    public void UpdateButton(List<string> listF)
    {
        // Ignored until the UI exists or while the object is inactive in the hierarchy.
        if (!isCreat) return;
        if (!gameObject.activeInHierarchy)
        {
            return;
        }
        int amount = listF.Count;
        // An empty list closes the window.
        if (amount <= 0)
        {
            onClick(this.gameObject);
        }
        List<object> liststrong = new List<object>();
        for (int i = 0; i < listF.Count; i++)
        {
            liststrong.Add(listF[i]);
        }

        m_dragList.setListData(liststrong);
    }
    public static StrongButtonWindow GetInstance()
	{
		if (_instance == null)
		{
            // Created under the chat window in the main UI, with a UIPanel kept in the static
            // m_panel.
            GameObject obj = UICreate.createGameObject(GameObject.Find("UI Root (2D)/Camera/Anchor/mainUI/MainPanel/chatwindow"), 0, 0, 0);
			_instance = obj.AddComponent<StrongButtonWindow>();
            m_panel = obj.AddComponent<UIPanel>();
            obj.name = "StrongButtonWindow";
		}
		return _instance;
	}

    private void OnDestroy()
    {
        // Close also runs when the object is destroyed by other means, so the static instance and
        // m_type are cleared either way.
        onClick(null);
    }
}
/// <summary>
/// Input for StrongButtonWindow: function-type strings for the buttons, a flag that picks the tall
/// or short background, and the panel type copied into the static m_type.
/// </summary>
public class StrongBttonData
{
    public List<string> m_fuctonBtn;
    public string m_title;
    public bool isShowTitle = true;
    public StrongPanelType m_panelType = StrongPanelType.None;
}
