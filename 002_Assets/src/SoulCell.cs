/*
 * Draws one soul slot in a grid, looked up by id in SoulManager. Start builds the frame, name
 * label and collider, marks the cell as created, and fills it; UpdateData and PlayOpenEffect do
 * nothing before then. If isCreatedClick was set before Start, onClick fires once right after
 * creation, as if the cell had been clicked.
 */
using UnityEngine;

public class SoulCell : MonoBehaviour {

public void Start () {
        icon = UICreate.createUIAtlasSimpleBg(gameObject, UrlManager.ModuleAtlasPath("otherToolIcon", "equip_grid"), 0, 0);
        icon.setSize(80,80);
        labName = UICreate.createLabelType(icon.gameObject, "", 139, 0, 0, 1, 1);
        labName.overflowMethod = UILabel.Overflow.ShrinkContent;
        labName.SetDimensions(55, 55);
        labName.depth = 10;
        labName.fontSize = 24;
        labName.effectStyle = UILabel.Effect.Outline;
        labName.effectColor = new Color32(70, 80, 90, 255);

        BoxCollider box = icon.gameObject.AddComponent<BoxCollider>();
        // The collider is added to the frame, whose click handler reports this cell through
        // onClick.
        box.size = new Vector3(80,80);

        UIEventListener.Get(icon.gameObject).onClick = OnClickCell;
        isCreate = true;
        UpdateData();
        if (isCreatedClick)
        {
            if (onClick != null) onClick(this);
        }
    }

    void OnClickCell(GameObject go)
    {
        if (onClick != null)
            onClick(this);      
    }

    public void UpdateData()
    {
        // Before Start, labName does not exist, so the call returns and Start repeats it later.
        if (!isCreate) return;
        SoulVO soul = SoulManager.GetInstance().GetSoulVO(id);
        // An id with no SoulVO leaves the cell showing whatever it showed before.
        if (soul == null) return;
        labName.text = soul.cellName;

        if (!soul.isOpen)
        {
            // The lock overlay is created only once, on the first update that finds the soul
            // closed, and is reused after that.
            if (sprLock == null)
            {
                sprLock = UICreate.createUIAtlasImage(gameObject, UrlManager.ModuleAtlasPath("otherToolIcon", "unuse_grid"), 0, 0, 80, 80);
                sprLock.isBanClick = true;
                sprLock.setDepth(20);
            }

        }
        else
        {
            if(sprLock != null) sprLock.gameObject.SetActive(false);
        }
           

        // The icon image is created once; later updates only swap its Url.
        if (sprIcon == null)
        {
            sprIcon = UICreate.createUIAtlasImage(gameObject, UrlManager.ModuleAtlasPath("soul", soul.icon), 0, 0, 60, 60);
            sprIcon.setDepth(2);
            sprIcon.isBanClick = true;
        }
        else
        {
            sprIcon.Url = UrlManager.ModuleAtlasPath("soul", soul.icon);
        }
        // Every update sets the icon to alpha 130 of 255, so it is always drawn about half
        // transparent.
        sprIcon.color = new Color32(255, 255, 255, 130);
    }

    internal void PlayOpenEffect()
    {
        // Before Start has run, no unlock effect is played.
        if (!isCreate)
            return;
        UICreate.createEffect(gameObject, UrlManager.ModelPath("GUI_unlock","effects/mainUI"), 0, 0, 0, null, true);
    }

    private Vector2 size = new Vector2(68, 68);

    public delegate void VoidDelegate(SoulCell cell);
    public VoidDelegate onClick;

    public int id = 0;

    UIAtlasSimpleBg icon;
    private UIAtlasImage sprIcon;
    private UIAtlasImage sprLock;
    UILabel labName;
    bool isCreate = false;
    public bool isCreatedClick = false;
}
