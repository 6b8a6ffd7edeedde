/*
 * A drag-list cell that shows one bag FayinVO with its icon, a coloured level and name line, and
 * its property lines. It also shows a tag when the equipped data already holds an item of the same
 * type. createChildren builds the widgets, setData fills them for each item, and a click forwards
 * the item to the static OnClick handler that the bag window assigns.
 */
using UnityEngine;
using msg;
using AssemblyCSharp;
public class FayinBagCell : DragListCell
{
    public delegate void ObjectDelegate(FayinVO fayinVO);
    /// <summary>
    /// This is static, so one handler serves every cell and each new assignment replaces the
    /// previous one.
    /// </summary>
    public static ObjectDelegate OnClick;

    private FayinVO fayinVO;
    private FayinItem fayinItem;
    private UILabel labName;
    private UILabel labDesc;
    private UISprite m_spriTipHas;
    private UILabel m_labelTipHas;
    protected override void createChildren()
    {
        onClick = OnClickThis;
        base.createChildren();

        //背面框
        GameObject gobg = UICreate.createGameObject(gameObject, 0, 0, 0);
        UIAtlasImage imageBg = UICreate.createUIAtlasImage(gobg, UrlManager.ModuleAtlasPath("Intensify", "qianghua_frame"), 0, 0, 340, 110);
        imageBg.setDepth(-1);
        imageBg.enable = false;
        //提示已经镶嵌了该类型的印记
        if (m_spriTipHas == null)
        {
            m_spriTipHas = UICreate.createUISprite(gameObject, "tab_bq0", 128, 33, null,null);
            m_spriTipHas.SetDimensions(98, 42);
            m_labelTipHas = UICreate.createLabel(m_spriTipHas.gameObject,"[ffffff]"+LanUtil.getValue(310364),-43,4,50,4,22);
            m_labelTipHas.effectStyle = UILabel.Effect.None;
            m_labelTipHas.depth = 2;
        }
        else
        {
            m_spriTipHas.spriteName = "tab_bq0";
            m_labelTipHas.text = "[ffffff]" + LanUtil.getValue(310364);
            m_labelTipHas.depth = 2;
        }
        fayinItem = UICreate.create<FayinItem>(gobg, -116,0,0);      
        // Initial id only; setData overwrites it with the item's real id.
        fayinItem.fayinID = 101;
        fayinItem.SetSize(80);
        
        labName = UICreate.createLabelType(gobg, "", 116, -78, 23, 170, 30, 28);
        labName.effectStyle = UILabel.Effect.None;

        labDesc = UICreate.createLabelType(gobg, "", 107, -40, 5, 170, 66, 24);
        labDesc.pivot = UIWidget.Pivot.TopLeft;
        labDesc.transform.localPosition = new Vector3(-73, -2, 0);
        labDesc.spacingY = 5;
        labDesc.effectStyle = UILabel.Effect.None;
        
    }

    private void OnClickThis(GameObject go)
    {
        // Does nothing when no handler is set; fayinVO stays null until setData has run.
        if(OnClick!=null)
        {
            OnClick(fayinVO);
        }
    }

    protected override void setData(object data)
    {
        // setData expects a FayinVO, and the lines below read it directly.
        fayinVO = data as FayinVO;
        // Builds colour prefix, then level with a localized suffix appended, then name: level 3
        // gives the colour string, then "3" plus the suffix, then the name.
        labName.text = string.Format("{0}{1}{2} ", fayinVO.colorStr,fayinVO.level+LanUtil.getValue(151032),fayinVO.name);                       
        fayinItem.fayinID = fayinVO.id;
        fayinItem.setIconSize(56, 56);
        
        int count = fayinVO.curPropertys.Count;
        string strProperty = "";

        // Joins the properties with a newline between them and none after the last; two properties
        // give "nameAvalueA\nnameBvalueB", and zero give an empty label.
        for (int i = 0; i < count; i++)
        {
            FayinPropertyVO propertyVO = fayinVO.curPropertys[i];
            strProperty += propertyVO.name + propertyVO.formatValue;
            if (i < count - 1) strProperty += "\n";
        }
        labDesc.text = strProperty;
        // The tag is visible only when HaveType(type, true) on the equipped data is true.
        if (FayinManager.GetInstance().data.HaveType(fayinVO.type, true))
        {
            m_spriTipHas.gameObject.SetActive(true);            
        }
        else
        {
            m_spriTipHas.gameObject.SetActive(false);            
        }

        

    }  
    

}
