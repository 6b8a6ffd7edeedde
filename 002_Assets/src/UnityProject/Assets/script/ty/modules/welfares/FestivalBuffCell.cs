/*
 * One drag-list row for a FestivalBuffData entry. createChildren builds the background, labels,
 * rotated tag, get button, red dot and item icon once. setData and upData then refresh those
 * widgets from the bound entry. Clicking the row sends "showFestivalTip" with the entry. Clicking
 * the button clears the red dot, updates TaskDailyManager's red state and opens
 * "FestivalBuffExcharge" with the entry id.
 */
using UnityEngine;
using AssemblyCSharp;

public class FestivalBuffCell : DragListCell
{
    private UILabel m_lableName;
    private UILabel m_labelDes;
    private UISprite m_spriteJie;
    private Button m_getButton;
    public FestivalBuffData m_rData;
    private UISprite sprBg;
    private UISprite m_redPoint;
    private ToolImage toolImg1;
    protected override void createChildren()
    {
        // The row click handler is assigned before base.createChildren runs.
        onClick = OnClickTotip;
        base.createChildren();

        GameObject g = UICreate.createGameObject(gameObject, 0, 0, 0);
        sprBg = UICreate.createUISprite(g, "r_board6", 0, 0, null, null);
        sprBg.SetDimensions(402, 106);
        
        m_lableName = UICreate.createLabelType(g, "",101, -93, 27, 260, 30, 24);
        m_lableName.pivot = UIWidget.Pivot.Left;
        m_lableName.effectStyle = UILabel.Effect.Outline;
        m_lableName.name = "name";

        m_labelDes = UICreate.createLabelType(g, "", 116, -99, 11, 240, 70, 18);
        m_labelDes.pivot = UIWidget.Pivot.Left;
        m_labelDes.spacingY = 2;
        // This overrides the position passed to createLabelType just above.
        m_labelDes.transform.localPosition = new Vector3(-99, -16);
        m_spriteJie = UICreate.createUISprite(g, "tab_bq1", -21, 16, null, null);
        // The tag sprite is rotated 90 degrees and its label set to 45 degrees, giving a diagonal
        // corner tag.
        m_spriteJie.transform.localEulerAngles = new Vector3(0, 0, 90);
        m_spriteJie.depth = 6;
        m_spriteJie.SetDimensions(54, 52);
        UILabel lableJie = UICreate.createLabel(m_spriteJie.gameObject, LanUtil.getValue(LanUtil.getValue(310770))
            , 0, 0, 100, 30, 20);
        lableJie.effectStyle = UILabel.Effect.None;
        lableJie.effectDistance.Set(0.05f, 0.05f);
        lableJie.transform.eulerAngles = new Vector3(0, 0, 45);
        lableJie.transform.localPosition = new Vector2(-2, 25);
        lableJie.depth = m_spriteJie.depth + 1;
        lableJie.fontSize = 16;

        m_getButton = UICreate.createButton(
            sprBg.gameObject,
            LanUtil.getValue("102152"),
            129,-16,
            124,
            50,
            28);

        m_getButton.setDepth(2);

        m_redPoint = UICreate.createUISprite(g, "hongdian", -112, 34, null, null);
        m_redPoint.depth = 6;

        m_getButton.onClick = OnClickThis;

        // The icon is parented to the cell itself rather than to g, and is then placed on the left
        // side.
        toolImg1 = UICreate.create<ToolImage>(gameObject, 0, 0, 0);
        toolImg1.transform.localPosition = new Vector3(-146, 0);
        toolImg1.isCountLabelShow = false;
        toolImg1.isBindImageShow = false;
        toolImg1.enable = false;
        toolImg1.setPackImageDepth(2);
    }

    /// <summary>
    /// The festival red state is refreshed only when the flag was actually set; UpdateRedPoint and
    /// opening the window happen on every click.
    /// </summary>
    private void OnClickThis(GameObject go)
    {
        if (m_rData.isShowRed)
        {
            m_rData.isShowRed = false;
            m_redPoint.gameObject.SetActive(false);
            TaskDailyManager.GetInstance().UpdateFestivalRed();
        }
        TaskDailyManager.GetInstance().UpdateRedPoint(m_rData,false);
        AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("FestivalBuffExcharge", 0, 0, null, m_rData.m_id));
    }

    private void OnClickTotip(GameObject go)
    {
        AppFacade.getInstance().SendNotification("showFestivalTip", m_rData);
    }

    /// <summary>
    /// A non-FestivalBuffData or null value skips upData, so the widgets keep their previous
    /// content while m_rData becomes null.
    /// </summary>
    protected override void setData(object data)
    {
        m_rData = data as FestivalBuffData;
        if (m_rData == null)
        {
            
        }
        else
            upData();
    }

    public void upData()
    {
        // m_type 1 shows the get button and 2 hides it; any other value leaves its visibility as
        // before.
        switch (m_rData.m_type)
        {
            case 1:
                m_getButton.gameObject.SetActive(true);
                break;
            case 2:
                m_getButton.gameObject.SetActive(false);
                break;
        }
        
        m_lableName.text = "[ffe600]" + m_rData.m_name;
        m_labelDes.text = m_rData.m_oneDes;
        ToolVO toolVo = MoreUtil.PackVo(m_rData.m_iconId);

        // Without a pack item or icon id the previous icon stays, which matters when cells are
        // reused.
        if (toolVo != null)
        {
            if (toolVo.iconId != null)
            {
                toolImg1.Value = toolVo;
            }
        }

        // The red dot mirrors isShowRed on every refresh.
        m_redPoint.gameObject.SetActive(m_rData.isShowRed);
    }
}
