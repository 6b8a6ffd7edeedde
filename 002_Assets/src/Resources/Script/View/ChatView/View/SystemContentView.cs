/*
 * Builds one system-message row in a scroll view: an icon chosen by type, a tinted rich-text label
 * that carries a link handler, and a collider. The collider passes drags to the given
 * UIScrollView, so the list still scrolls when the drag starts on the row.
 */
using UnityEngine;

public class SystemContentView : MonoBehaviour
{
    private ChatManager CM = ChatManager.GetInstance();
    public float contentY = 10;
    public void InitSystemContentView(string chatContent ,UIScrollView _UIScrollView,int type = 0)
    {
        string content = chatContent;
        content = CM.DivisionJson(content);
        UISprite png = UICreate.createUISprite(gameObject, "txitong", -225, 0, null, CM.uiAtlas);
		// Types 0, 7 and 8 use the "txitong" icon; every other type uses "tzudui".
		switch (type)
		{
			case 0:
			case 7:
			case 8:
				{
					png.spriteName = "txitong";
					png.gameObject.name = "txitong";
					break;
				}
			default:
				{
					png.spriteName = "tzudui";
					png.gameObject.name = "tzudui";
					break;
				}
		}
        
        UILabel mesLabel = UICreate.createLabelType(gameObject, "", 101020, 0, 0, 500, 24,20);
		mesLabel.pivot = UIWidget.Pivot.TopLeft;
		mesLabel.overflowMethod = UILabel.Overflow.ResizeHeight;
		mesLabel.transform.localPosition = new Vector3(-200, 8);
		mesLabel.depth = 2;
		mesLabel.spacingY = 4;
        mesLabel.text = "[3c646e]" + content;
        BoxCollider selfBoxCollider = mesLabel.gameObject.AddComponent<BoxCollider>();
		chatLinkEvent clEvent = mesLabel.gameObject.AddComponent<chatLinkEvent>();
		clEvent.parent = mesLabel.gameObject;
        contentY += mesLabel.height;
        selfBoxCollider.gameObject.AddComponent<UIDragScrollView>().scrollView = _UIScrollView;
        selfBoxCollider.size = new Vector3(mesLabel.width, mesLabel.localSize.y);
        // With a top-left pivot the label spans right and down from its origin, so centring at
        // half width and minus half height makes the collider cover it.
        selfBoxCollider.center = new Vector3(mesLabel.width / 2f, mesLabel.localSize.y / -2); 
        
        gameObject.transform.localPosition = new Vector3(gameObject.transform.localPosition.x, gameObject.transform.localPosition.y, 0);
    }

}
