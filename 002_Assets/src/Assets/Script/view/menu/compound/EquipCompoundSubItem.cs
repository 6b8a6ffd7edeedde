/*
 * Defines one clickable compound category entry with a divider line and a label. SetData must run
 * before Start, because Start builds the label from the name read out of CompoundConfig. Clicks
 * keep at most one entry selected through CompoundCenter.nowEquipCompoundSubItem, and each click
 * sends "GetCompoundInfo", which the mediator routes to Initdata.
 */
using UnityEngine;
using AssemblyCSharp;


public class EquipCompoundSubItem : MonoBehaviour
{
   
    private UISprite rootBg;
    private UILabel nameLabel;
    /// <summary>
    /// This field hides the inherited name, so it holds the display text and not the GameObject's
    /// name.
    /// </summary>
    private string name;
    private BoxCollider bc;
    private UIEventListener listener;
    private int mainType = 0;
    public string id;
    public string mes;
    void Start()
    {
        rootBg = UICreate.createUISprite(gameObject, "Line", 0, -30);
        rootBg.SetDimensions(230, 6);
        nameLabel = UICreate.createLabel(gameObject, "[3C646E]" + name, 0, 0, 100, 30, 20);
        nameLabel.fontSize = 24;
		nameLabel.effectStyle = UILabel.Effect.None;
        nameLabel.pivot = UIWidget.Pivot.Center;
        nameLabel.name = "nameLabel";
        nameLabel.transform.localPosition = Vector3.zero;
        nameLabel.depth = 1;
        gameObject.AddComponent<UIDragPanelContents>();
        bc = gameObject.AddComponent<BoxCollider>();
        bc.center = Vector3.zero;
        // The collider makes a 258 by 50 area clickable and lets the panel be dragged from it.
        bc.size = new Vector3(258, 50, 0);
        listener = gameObject.AddComponent<UIEventListener>();
        listener.onClick = OnAllClick;
    }


    private void OnAllClick(GameObject go)
    {
        // On the first click nothing is stored, so this entry becomes current without deselecting
        // anything.
        if (CompoundCenter.nowEquipCompoundSubItem == null)
        {
            CompoundCenter.nowEquipCompoundSubItem = this;
        }
        else
        {
            // Clicking the entry that is already current skips the deselect, so it is only
            // selected again and the notification is sent again.
            if (CompoundCenter.nowEquipCompoundSubItem != this)
            {
                CompoundCenter.nowEquipCompoundSubItem.Select(false);
                CompoundCenter.nowEquipCompoundSubItem = this;
            }
        }
        if (CompoundCenter.nowEquipCompoundSubItem != null)
            CompoundCenter.nowEquipCompoundSubItem.Select(true);
        AppFacade.getInstance().SendNotification("GetCompoundInfo");
    }

    public void SetData(int type,object obj)
    {
        mainType = type;
        // The same key gives the entry's id and the config lookups for its name and its message.
        id = obj.ToString();
        name = JsonUtil.getString(CompoundConfig.getConfig(), obj.ToString() + ".name");
        mes = JsonUtil.getString(CompoundConfig.getConfig(), obj.ToString() + ".Mes");
    }
    public void Clean()
    {
        // The sprite and label are destroyed before the entry's own GameObject.
        if (rootBg != null)
            Destroy(rootBg.gameObject);
        if (nameLabel != null)
            Destroy(nameLabel.gameObject);
        Destroy(gameObject);
    }

    /// <summary>
    /// The unselected look is applied first, then replaced when s is true. Selected shows "btn7" at
    /// 225 by 72 (12 times 6) at (5, 0) with a brown name, and unselected shows "Line" at 230 by 6
    /// at (-10, -30).
    /// </summary>
    private void Select(bool s)
    {
        float offset = -30;
        float imgyoffset = -10;
        rootBg.SetDimensions(230,6);
        nameLabel.text = "[3C646E]"+name;
        if (s)
        {
            rootBg.SetDimensions(225, 12 * 6);
            offset = 0;
            imgyoffset = 5;
            nameLabel.text = "[82460A]" + name;
        }
        rootBg.spriteName = s ? "btn7" : "Line";
        rootBg.transform.localPosition = new Vector3(imgyoffset, offset, 0);
    }
}
