/*
 * A category row in the compound list. By default it shows a thin line under a grey name, and when
 * selected it switches to a button background with a brown name. The selected row's GameObject is
 * kept in CompoundCenter.NowCompoundCell, and clicking swaps the selection and always sends
 * "GetCompoundInfo". SetData must run before Unity calls Start, because Start builds the label
 * from the configured name and CheckRed reads the config key stored in Mobj. The red dot appears
 * when the bag holds enough of every item in the category's "need" list.
 */
using UnityEngine;
using System.Collections.Generic;
using AssemblyCSharp;

public class CompoundSubItem : MonoBehaviour
{
    private UISprite rootBg;//底板

    private UILabel nameLabel;

    /// <summary>
    /// Display text from the "&lt;key&gt;.name" config entry, set by SetData and reused by Select
    /// on each state change.
    /// </summary>
    private string name;
    BoxCollider bc;
    UIEventListener listener;

    private int mainType;// 1装备 2道具 3神翼

    private UISprite tipsIcon;
    //跳转的对象
    private object Mobj = null;
    void Start()
    {
        rootBg = UICreate.createUISprite(gameObject, "Line", -10, -30);
        rootBg.SetDimensions(230, 6);
        // The bracketed hex prefix is an NGUI colour tag, so only the text after it is displayed.
        nameLabel = UICreate.createLabel(gameObject, "[3C646E]" + name, 0, 0, 100, 30, 20);
        nameLabel.fontSize = 22;
        nameLabel.pivot = UIWidget.Pivot.Center;
        nameLabel.effectStyle = UILabel.Effect.None;
        nameLabel.name = "nameLabel";
        nameLabel.transform.localPosition = Vector3.zero;
        nameLabel.depth = 1;

        // Lets a drag that starts on the row scroll the enclosing panel, while the collider below
        // gives the row a 258 by 50 hit area.
        gameObject.AddComponent<UIDragPanelContents>();
        bc = gameObject.AddComponent<BoxCollider>();
        bc.center = Vector3.zero;
        bc.size = new Vector3(258, 50);
        listener = gameObject.AddComponent<UIEventListener>();
        listener.onClick = OnAllClick;

        tipsIcon = UICreate.createUISprite(gameObject, "hongdian", 95, 20);
        tipsIcon.depth = 3;
        tipsIcon.gameObject.SetActive(false);
        CheckRed();
    }

    private void OnAllClick(GameObject go)
    {
        // The first click with no stored selection simply takes it.
        if (CompoundCenter.NowCompoundCell == null)
        {
            //缓存当前分类有值
            CompoundCenter.NowCompoundCell = go;
            Select(true);
        }
        else
        {
            // Clicking the row that is already selected keeps it selected, but the info request
            // below is still sent.
            if (CompoundCenter.NowCompoundCell != go)
            {
                CompoundCenter.NowCompoundCell.GetComponent<CompoundSubItem>().Select(false);
                CompoundCenter.NowCompoundCell = go;
                Select(true);
            }
        }
        AppFacade.getInstance().SendNotification("GetCompoundInfo");
    }

    public void SetData(int type, object obj)
    {
        mainType = type;
        // The object's text is the config key; obj 3 reads "3.name".
        name = JsonUtil.getString(CompoundConfig.getConfig(), obj.ToString() + ".name");
        Mobj = obj;
    }

    public void CheckRed()
    {
        tipsIcon.gameObject.SetActive(false);
        // Each "need" entry is a pair of item id and required count; with [[id, 5]] and 3 of that
        // item in the bag, 3 < 5 and the dot stays hidden.
        List<object> arr = JsonUtil.getMiniObject(CompoundConfig.getConfig(), Mobj.ToString() + ".need") as List<object>;
        if (arr != null)
        {
            // An empty need list never shows the dot, and a missing list leaves it hidden.
            bool issuccess = arr.Count > 0;
            for (int i = 0; i < arr.Count; i++)
            {
                List<object> arr1 = arr[i] as List<object>;
                PackInfoVO vo = PackListUtil.getInstance().getDragInfoVO(arr1[0].ToString(), true);
                if (vo.counts < int.Parse(arr1[1].ToString()))
                {
                    issuccess = false;
                    break;
                }
            }
            tipsIcon.gameObject.SetActive(issuccess);
        }
    }

    public void Clean()
    {
        if (rootBg != null)
        {
            // Children are destroyed explicitly, then the row's own GameObject.
            GameObject.Destroy(rootBg.gameObject);
        }
        if (nameLabel != null)
        {
            GameObject.Destroy(nameLabel.gameObject);
        }
        GameObject.Destroy(this.gameObject);
    }

    private void Select(bool s)
    {
        // The unselected size, colour and position are applied first, and the selected branch
        // overrides them, so either call fully resets the row.
        float height = -30;
        float bgTx = -10;
        rootBg.SetDimensions(230, 6);
        nameLabel.text = "[3C646E]" + name;
        if (s)
        {
            rootBg.SetDimensions(225, 72);
            nameLabel.text = "[82460A]" + name;
            height = 0;
            bgTx = 5;
        }
        rootBg.spriteName = (s ? "btn7" : "Line");
        rootBg.gameObject.transform.localPosition = new Vector3(bgTx, height, 0);
    }
}
