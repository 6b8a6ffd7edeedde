/*
 * Shows one clickable icon with a colored name for an item config entry. Init builds the label and
 * a 66x66 icon, makes the icon drag its parent scroll panel, and prepares the ToolVO that a click
 * passes to the detail popup.
 */
using UnityEngine;
using AssemblyCSharp;

public class FayinShowItem : MonoBehaviour {

	private UIAtlasImage m_iconSpr  ;
	private UILabel m_nameLabel ;

	public FayinConfVO m_fayinconfVo;

	private ToolVO fayinGetInfo;


    private int x;
    private int y;
	

	public void Init(FayinConfVO fayinInfo , AssemblyCSharp.DragList listD , bool isShowLvl = true){

		m_fayinconfVo = fayinInfo ;
		m_nameLabel = UICreate.createLabelType(gameObject,"",101,-53,-46,120,30,20);
		m_nameLabel.text = m_fayinconfVo.name;

        if (m_fayinconfVo != null)
        {
            // When Init runs again, the existing icon is reused and only its URL changes.
            if (m_iconSpr == null)
            {
                m_iconSpr = UICreate.createUIAtlasImage(gameObject, UrlManager.ModuleAtlasPath("fayin", m_fayinconfVo.id.ToString()), 0, 0, 66, 66);
            }
            else
            {
                m_iconSpr.Url = UrlManager.ModuleAtlasPath("fayin", m_fayinconfVo.id.ToString()); 
            }
            m_iconSpr.setDepth(3);
            // isShowLvl inserts the text of language key 151030 between the color tag and the
            // name.
            if (isShowLvl)
            {
                m_nameLabel.text = "[-]" + m_fayinconfVo.colorStr + LanUtil.getValue("151030") + m_fayinconfVo.name;
            }
            else
            {
                m_nameLabel.text = "[-]" + m_fayinconfVo.colorStr + m_fayinconfVo.name;
            }
            m_nameLabel.pivot = UIWidget.Pivot.Center;
            m_nameLabel.transform.localPosition = new Vector2(0, -46);
        }

        // UIDragPanelContents lets a drag that starts on the icon scroll the enclosing NGUI panel.
        m_iconSpr.gameObject.AddComponent<UIDragPanelContents>();
        m_iconSpr.onClick = ClickThisItem;

        fayinGetInfo = new ToolVO();

        fayinGetInfo = FayinShowData.ReturnFashTool(m_fayinconfVo, 1);

	}
    
	public void SetScrol(int x , int y){
        m_iconSpr.setSize(x, y);
	}

    public void setBoxCliderSize(int x, int y)
    {
        this.x = x;
        this.y = y;
        // The size is applied half a second later through Invoke by method name, so renaming
        // SetSize breaks it. A second call before then overrides the stored size.
        Invoke("SetSize", 0.5f);
        
    }

    void SetSize()
    {
        m_iconSpr.GetComponent<BoxCollider>().size = new Vector2(x, y);
    }

    private void ClickThisItem(GameObject obj)
    {
        ItemDetailUtil.openDetail(PackConfig.cellClickType.GETURL , fayinGetInfo);
    }
	

	
	

}
