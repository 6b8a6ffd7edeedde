/*
 * Shows an icon with a yellow number next to it on an NGUI object. Start builds the sprite and the
 * label and then applies whatever setValue and setLocation stored earlier, so both may be called
 * before Start runs.
 */
using UnityEngine;



public class ThingAngerIcon : MonoBehaviour
{
    private UILabel numLbl;
    private UISprite icon;
    private int num;
    private float px;
    void Start()
    {
        this.gameObject.name = "ThingAngerIcon";
        icon = UICreate.createUISprite(gameObject, "icon_nuqi", 0, 0, null, null);
        icon.transform.localPosition = new Vector3(0, 0, 0);
        icon.gameObject.name = "icon_nuqi";
        icon.depth = -2;

        numLbl = UICreate.createLabel(gameObject, "label", 0, 0, 100, 30, 20);
        numLbl.pivot = UIWidget.Pivot.Right;
        numLbl.depth = -1;
        numLbl.color = Color.yellow;
        numLbl.text = num.ToString();
        setLocation(px);
    }

    public void setValue(int value)
    {
        num = value;
        if (numLbl != null)
        {
            numLbl.text = value.ToString();
        }
        
    }

    public void setLocation(float x)
    {
        px = x;
        // Before Start creates the widgets, only px is stored. Start applies it later, and it
        // creates numLbl together with icon, so both exist past this check.
        if (icon == null) return;
        icon.transform.localPosition = new Vector3(x - icon.width / 2, 8);
        numLbl.transform.localPosition = new Vector3(x - 2, -2);
    }
}
