/*
 * Paged faction member list. init builds the title, background and DragList once, requests page 1
 * with sMemberManager and sends rHideFactionMenu. Responses reach setData as a Hashtable: page 1
 * replaces the list, and later pages are appended. When the list scrolls to its end, callBack asks
 * for the next page until totalPages is passed, then shows a notice.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using AssemblyCSharp;

public class MemberManagerPanel : FactionBasePanel {
    public DragList dragList;
    /// <summary>
    /// Page last requested or received; callBack advances it and setData overwrites it from each
    /// response.
    /// </summary>
    private int currentPage = 1;
    private int totalPages;
    private UILabel titleLabel;
    private UISprite titleBg;
    private UISprite allBg;
    public MemberManagerPanel() {
    }

    protected override void createChildren() {
        base.createChildren();
    }

    private void initUI() {
        // isInitOver keeps repeated init calls from building the widgets twice.
        if (isInitOver) return;
        isInitOver = true;
        titleBg = UICreate.createUISprite(gameObject, "titleBg4", 327, -31, null, null);
        titleBg.SetDimensions(686, 36);
        titleBg.depth = NGUITools.CalculateNextDepth(gameObject) + 1;
        allBg = UICreate.createUISprite(gameObject, "defaultBaseboard6", 329, -240, null, null);
        allBg.SetDimensions(659, 377);
        allBg.depth = NGUITools.CalculateNextDepth(gameObject);
        if (titleLabel == null) {
            titleLabel = UICreate.createLabel(gameObject, "label", 0, 0, 100, 30);
            titleLabel.depth = NGUITools.CalculateNextDepth(gameObject);
            titleLabel.name = "Titlelabel";
            titleLabel.transform.localPosition = new Vector3(72, -33, 0);
            titleLabel.text = LanUtil.getValue(100714);
            titleLabel.color = Color.white;
            titleLabel.effectStyle = UILabel.Effect.None;
        }
        if (dragList == null) {
            dragList = new DragList(gameObject, new Vector4(210f, -145f, 619, 355), DragList.Horizontal, "dragList");
            dragList.setCell<MemberManListItem>(56, 619, 1, 1, 215, 0);
            dragList.setLocation(114, -82, -1);
            dragList.setBarLocation(642, -232, -1);
            dragList.setAutoRefreshPos(195, -375);
            // Reaching the end of the list calls callBack to load the next page.
            dragList.isNeedToLoadNextData = true;
            dragList.autoRefreshNextPageCallBack = callBack;
            dragList.depth = FactionUtil.dragListDepth + 1;
            dragList.onComplete = OnComplete;
        }
    }

    /// <summary>
    /// Springs the scroll list back to its origin only while page 1 is shown.
    /// </summary>
    private void OnComplete(GameObject go) {
        if (currentPage == 1)
            SpringPanel.Begin(dragList.myDragScrollList.gameObject, new Vector3(0, 0, 0), 15);
    }

    /// <summary>
    /// currentPage is advanced before the check. With totalPages 3, a call on page 3 makes it 4 and
    /// shows the key-100715 notice instead of sending a request; setData resets the page from each
    /// response.
    /// </summary>
    private void callBack() {
        currentPage++;
        if (currentPage <= totalPages) {
            AppFacade.getInstance().SendNotification("sMemberManager", currentPage);
        } else {
            OperateAlert.getInstance().show(LanUtil.getValue(100715));
        }
    }
    public void DelaySetDraglistPostion() {
        if (currentPage == 1)
            SpringPanel.Begin(dragList.myDragScrollList.gameObject, new Vector3(0, 0, 0), 15);
    }

    /// <summary>
    /// Returns if init hasn't built the list yet. pageNow and totalPages must be boxed ints:
    /// unboxing any other type throws, and so does a missing key, which unboxes null.
    /// </summary>
    public void setData(Hashtable result) {
        if (dragList == null) return;
        List<object> list = result["list"] as List<object>;
        currentPage = (int)result["pageNow"];
        totalPages = (int)result["totalPages"];
        if (currentPage == 1) {
            dragList.setListData(list);
        } else {
            dragList.addNewData(list);
        }
        dragList.refresh();
    }

    /// <summary>
    /// Feeds six sample members as page 1 of 10. i stays below 6, so every leftTime is 2000.
    /// </summary>
    public void test() {
        List<object> l = new List<object>();

        for (int i = 0; i < 6; i++) {
            MemberItemVO vo = new MemberItemVO();
            vo.id = i;
            vo.name = "asfasdf";
            vo.post = 1;
            vo.lv = 100;
            vo.fighting = 9999999;
            vo.currentDonate = 1000;
            vo.totalDonate = 100000;
            vo.leftTime = i > 10 ? 0 : 2000;
            l.Add(vo);
        }
        Hashtable data = new Hashtable();
        data["pageNow"] = 1;
        data["totalPages"] = 10;
        data["list"] = l;
        setData(data);
    }

    /// <summary>
    /// Builds the widgets before requesting page 1, so the response finds dragList ready instead of
    /// being dropped by setData.
    /// </summary>
    public override void init() {
        initUI();
        AppFacade.getInstance().SendNotification("sMemberManager", 1);
        AppFacade.getInstance().SendNotification("rHideFactionMenu");
    }

    public override void dispose() { }
    public bool isCreated() {
        return true;
    }

    public override string getTitle() {
        return LanUtil.getValue("100718");
    }
    public override string getEnglishTitle() {
        return "MemberManagerPanel";
    }

    /// <summary>
    /// Disposes the list and nulls it, so a later setData returns early until initUI runs again.
    /// </summary>
    public override void clean() {
        if (dragList != null) {
            dragList.dispose();
            dragList = null;
        }
        UIPool.retrunUILabel(titleLabel);
        UIPool.retrunUISprite(titleBg);
    }

}
