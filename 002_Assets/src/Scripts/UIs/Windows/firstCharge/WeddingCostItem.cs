/*
 * One clickable entry: setData sets the picture and cost text from a WeddingCostVO, and a click
 * reports this item's Index to the GodsentMarriageWindow above it.
 */
using UnityEngine;
using AssemblyCSharp;

/// <summary>
/// 仙缘姻缘窗口里的一种仪式: 图和花费, 点击选中 (GodsentMarriageWindow.SetCurrentSelected)
/// </summary>
public class WeddingCostItem : MonoBehaviour
{
    public int Index;
    public WeddingCostVO data;
    private UIAtlasSimpleBg image;
    private UILabel costLabel;

    public void SetLocation(float x, float y)
    {
        transform.localPosition = new Vector3(x, y, 0);
    }

    public void setData(WeddingCostVO vo)
    {
        data = vo;
        // The first call builds the picture, its click handler, its collider and the cost label.
        // Later calls only swap the picture's url, so the item can be reused for another VO
        // without adding widgets.
        if (image == null)
        {
            image = UICreate.createUIAtlasSimpleBg(gameObject, UrlManager.ModuleAtlasPath("wedding", vo.weddingType), 0, 0, 280, 420);
            UIEventListener.Get(image.gameObject).onClick = onClick;
            // The collider is what lets the picture receive NGUI clicks; without it onClick never
            // fires.
            NGUITools.AddWidgetCollider(image.gameObject);
            costLabel = UICreate.createNormalLabel(gameObject, "", -130, -150, 260, 60, 20);
        }
        else
            image.Url = UrlManager.ModuleAtlasPath("wedding", vo.weddingType);
        costLabel.text = vo.weddingCost;
    }

    public void SetGray(bool gray)
    {
        if (image != null)
            image.setGray(gray);
    }

    private void onClick(GameObject go)
    {
        // FindInParents searches up the hierarchy. If the item is not under a
        // GodsentMarriageWindow, the click does nothing. Index must be set by whoever creates the
        // item.
        GodsentMarriageWindow window = NGUITools.FindInParents<GodsentMarriageWindow>(gameObject);
        if (window != null)
            window.SetCurrentSelected(Index);
    }
}
