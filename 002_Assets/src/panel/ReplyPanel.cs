/*
 * Shows a tabbed panel for customer-service feedback records: a DragList of FeedBackItem cells on
 * the left, and on the right the selected record's type, text, reply and a five-dot rating.
 * setData fills the list, and ReadData renders one ProtoCustomerSVCRecord, rebuilding the rating
 * dots each time and sending sReadReply for real records. Server results come back through ReSort,
 * rDelReply and rAssess, and the Vo list remembers scores submitted in this session so a re-read
 * record keeps its rating. init must run before setData or ReadData, since InitUI creates every
 * widget those methods touch.
 */
using UnityEngine;
using System.Collections;
using Proto;
using System;
using System.Collections.Generic;
using AssemblyCSharp;

public class ReplyPanel : BasePanel, ITabbed
{

    #region---------------------申明----------------------
    private DragList draglist;

    //列表背景
    private UIAtlasSimpleBg leftBg;
    private UIAtlasSimpleBg rightBg;

    //反馈内容
    private UISprite contentBg;
    private UILabel contentLabel;
    private BoxCollider contentBc;

    //回复内容
    private UISprite replyBg;
    private UILabel contentType;

    private UILabel replyLabel;
    private BoxCollider replyBc;

    //标题
    private UILabel contentTitle;
    private UILabel replyTitle;

    /// <summary>
    /// Set in the constructor, so it points at the most recently constructed panel; other code
    /// reaches this panel's callbacks through it.
    /// </summary>
    public static ReplyPanel instance;
    /// <summary>
    /// Cleaned and cleared in dispose; nothing in this class assigns it.
    /// </summary>
    public FeedBackItem currentSelect=null;

    //界面Panel组件
    private UIPanel contentUiP;
    private UIPanel replyUiP;
    #endregion
    #region 评价
    private UILabel assessLabel;
    private CheckDots checkDot;
    /// <summary>
    /// 1-based score sent by OnCommitClick: the dot's list position plus one, 5 when the dots are
    /// rebuilt for a replied record, and -1 after DisposeAssess.
    /// </summary>
    private int selectedDot = -1;
    private List<CheckDots> dotList;
    private Button commitBtn;
    #endregion

    private ReplyVO readVo;

    bool isFinish = false;

    /// <summary>
    /// Record currently shown; OnCommitClick and DeleteReply read its record_id, and setData and
    /// rDelReply reset it in place to a blank record.
    /// </summary>
    Proto.ProtoCustomerSVCRecord data = new ProtoCustomerSVCRecord();
    /// <summary>
    /// Scores submitted this session, filled by rAssess; ReadData looks up the shown record here so
    /// its rating stays locked even when the record's own last_evaluate predates the submission.
    /// </summary>
    private List<ReplyVO> Vo = new List<ReplyVO>();
    public ReplyPanel()
    {
        instance = this;
    }

    protected override void OnStart()
    {
        gameObject.name = "ReplyPanel";

        dotList = new List<CheckDots>();

        //scale确保初始化位置一致性
        transform.localScale = Vector3.one;
    }

    /// <summary>
    /// Each widget is created only while its field is null, so repeated calls add just what is
    /// missing; all positions are fixed local coordinates on this panel.
    /// </summary>
    void InitUI()
    {
        if (leftBg == null)
        {
            //背景
            leftBg = UICreate.createUIAtlasSimpleBg(this.gameObject, UrlManager.ModuleAtlasPath("customService", "bgSprite"),
                142, -213, 289, 406);
            leftBg.name = "leftBg";
        }

        if (rightBg == null)
        {
            //背景
            rightBg = UICreate.createUIAtlasSimpleBg(this.gameObject, UrlManager.ModuleAtlasPath("customService", "bgSprite"),
                        601, -213, 625, 406);
            rightBg.name = "rightBg";
        }
         
        if (contentTitle == null)
        {
            contentTitle = UICreate.createNormalLabel(this.gameObject, LanUtil.getValue(106675), 536, -24);
            contentTitle.name = "contentTitle";

        }

        if (contentType == null)
        {
            contentType = UICreate.createNormalLabel(this.gameObject, LanUtil.getValue(106653), 780, -24);
            contentType.name = "contentType";
        }

        //反馈内容
        if (contentBg == null)
        {
            contentBg = UICreate.createUISprite(this.gameObject, "defaultBaseboard6", 600, -106);
            contentBg.SetDimensions(604, 110);
            contentBg.name = "contentBg";
        }
        //反馈内容
        if (contentLabel == null)
        {
            contentLabel = UICreate.createBlackLabel(this.gameObject, "", 303, -56, 580, 100);
            contentLabel.pivot = UIWidget.Pivot.Left;
            contentLabel.overflowMethod = UILabel.Overflow.ResizeHeight;
            contentLabel.SetDimensions(580,200);

            contentLabel.depth = 2;
            contentLabel.name = "contentLabel";
            
            // A UIPanel on the label clips the text to a 594x110 window; ResizeHeight lets long
            // feedback grow taller than that window, the draggable with scale (0,1,0) scrolls it
            // vertically only, and disableDragIfFits stops dragging when the text fits.
            contentUiP = contentLabel.gameObject.AddComponent<UIPanel>();
            contentUiP.depth = PopupUtil.getNewDepth();
            contentUiP.clipping = UIDrawCall.Clipping.ConstrainButDontClip;
            contentUiP.baseClipRegion = new Vector4(290, -47, 594, 110);//左下角父坐标
            
            UIDraggablePanel draggable = contentLabel.gameObject.AddComponent<UIDraggablePanel>();
            contentLabel.gameObject.AddComponent<UIDragPanelContents>().draggablePanel = draggable;

            draggable.disableDragIfFits = true;
            draggable.scale = new Vector3(0, 1, 0);

            // Gives drags something to hit; ReadData refits it to the label once the text is set.
            contentBc = contentLabel.gameObject.AddComponent<BoxCollider>();
            contentBc.size = new Vector2(600, 200);
            contentBc.center = new Vector2(291, -88);
        }
        //回复时间
        if (replyTitle == null)
        {
            replyTitle = UICreate.createNormalLabel(this.gameObject, LanUtil.getValue(106676), 541, -172);
            replyTitle.name = "replyTitle";
        }
        //回复内容
        if (replyBg == null)
        {
            replyBg = UICreate.createUISprite(this.gameObject, "defaultBaseboard6", 600, -253);
            replyBg.SetDimensions(604, 110);
            replyBg.name = "replyBg";
        }


        //回复内容
        if (replyLabel == null)
        {
            replyLabel = UICreate.createBlackLabel(this.gameObject, "", 303, -208, 580, 100);
            replyLabel.pivot = UIWidget.Pivot.Left;
            replyLabel.overflowMethod = UILabel.Overflow.ResizeHeight;
            replyLabel.SetDimensions(580, 200);
            replyLabel.depth = 2;
            replyLabel.name = "replyLabel";
            
            replyUiP = replyLabel.gameObject.AddComponent<UIPanel>();
            replyUiP.depth = PopupUtil.getNewDepth();
            replyUiP.clipping = UIDrawCall.Clipping.ConstrainButDontClip;
            replyUiP.baseClipRegion = new Vector4(290, -47, 594, 110);//左下角父坐标

            UIDraggablePanel draggable = replyLabel.gameObject.AddComponent<UIDraggablePanel>();
            replyLabel.gameObject.AddComponent<UIDragPanelContents>().draggablePanel = draggable;

            draggable.scale = new Vector3(0, 1, 0);
            draggable.disableDragIfFits = true;

            replyBc = replyLabel.gameObject.AddComponent<BoxCollider>();
            replyBc.size = new Vector2(600, 110);
            replyBc.center = new Vector2(292, -49);


        }

         
        if (commitBtn == null)
        {
            commitBtn = UICreate.createButton(this.gameObject, LanUtil.getValue(106677), 842, -375, 154, 56, 28);
            commitBtn.name = "commitBtn";
            // Hidden until ReadData shows a record whose status is 1.
            commitBtn.gameObject.SetActive(false);
            commitBtn.onClick = OnCommitClick;
        }
        

        if (draglist == null)
        {
            draglist = new DragList(this.gameObject, new Vector4(0, -121, 255, 382), DragList.Horizontal, "dragList");
            draglist.setCell<FeedBackItem>(142, 255, 1, 1, 0, 0);
            draglist.setLocation(141, -90, 0);
            draglist.setBarVisible(false);
            draglist.depth = PopupUtil.getNewDepth();
        }
    }

    /// <summary>
    ///  提交评价
    /// </summary>
    /// <param name="go"></param>
    void OnCommitClick(GameObject go)
    {
        // Sends the chosen score with the shown record id; the result comes back through rAssess,
        // which locks the button.
        Hashtable assess = new System.Collections.Hashtable();
        assess["score"] = selectedDot;
        assess["id"] = data.record_id;
        AssemblyCSharp.AppFacade.getInstance().SendNotification("sAssess", assess);
    }
    /// <summary>
    ///   点击评价点
    /// </summary>
    /// <param name="go"></param>
    void OnDotClick(GameObject go)
    {
        CheckDots dot = go.GetComponent<CheckDots>();
        SetDotSelected(dotList.IndexOf(dot));
        // Stored 1-based, e.g. clicking the dot at index 2 in dotList (the one named "3") gives
        // score 3.
        selectedDot = dotList.IndexOf(dot) + 1;
    }
    /// <summary>
    /// Marks exactly one dot selected; an index outside 0..Count-1, such as -1, leaves every dot
    /// unselected.
    /// </summary>
    void SetDotSelected(int index)
    {
        for (int i = 0; i < dotList.Count; i++)
        {
            if (i == index)
                dotList[i].Selected = true;
            else
                dotList[i].Selected = false;
        }
    }
    public override void setData(object body)
    {
        // A null or empty body resets the shared record to a blank one (id 0, status -1) and shows
        // it, which clears the right side without sending sReadReply.
        List<object> list = body as List<object>;
        if (list == null || list.Count <= 0)
        {
            data.record_id = 0;
            data.record_type = 0;
            data.record_status = -1;
            data.replay_content = "";
            data.content = "";
             
            ReadData(data);
        }
        draglist.setListData(list);
    }
    /// <summary>
    /// Order matters: DisposeAssess destroys the old dots before the status branch rebuilds them,
    /// and the collider and clip resets run after the texts are set because the labels' sizes
    /// follow their text.
    /// </summary>
    public void ReadData(ProtoCustomerSVCRecord data)
    {
        this.data = data;
        readVo = new ReplyVO();

        //类型：1表示功能意见、2功能异常、3体验优化、4其他
        switch (data.record_type)
        {
            case 1:
                contentType.text =  LanUtil.getValue(106653);
                break;
            case 2:
                contentType.text = LanUtil.getValue(106654);
                break;
            case 3:
                contentType.text = LanUtil.getValue(106655);
                break;
            case 4:
                contentType.text = LanUtil.getValue(106656);
                break;
            default:
                contentType.text = "";
                break;
        }
         
        contentLabel.text = data.content;
        DisposeAssess();
        //回复
        if (data.record_status == 0)
        {
            replyLabel.text = LanUtil.getValue(106678);
            commitBtn.gameObject.SetActive(false);
        }
        else if (data.record_status == 1)
        {
            replyLabel.text = data.replay_content;
            commitBtn.gameObject.SetActive(true);
            

            // Created once; later calls only restore the text that DisposeAssess blanked.
            if (assessLabel == null)
            {
                assessLabel = UICreate.createLabel(this.gameObject, LanUtil.getValue(106679), 314, -326);
                assessLabel.depth = 1;
                assessLabel.name = "assessLabel";
            }
            else assessLabel.text = LanUtil.getValue(106679);

            // checkDot is null after DisposeAssess, so the five dots are rebuilt for every replied
            // record; they are added in order, so list index i pairs with score i+1, and the last
            // one (score 5) starts selected.
            if (checkDot == null)
            {
                checkDot = UICreate.createCheckDots(this.gameObject, LanUtil.getValue(106680), 462, -390);
                checkDot.name = "1";
                checkDot.onClick = OnDotClick;
                dotList.Add(checkDot);

                checkDot = UICreate.createCheckDots(this.gameObject, LanUtil.getValue(106681), 336, -390);
                checkDot.name = "2";
                checkDot.onClick = OnDotClick;
                dotList.Add(checkDot);

                checkDot = UICreate.createCheckDots(this.gameObject, LanUtil.getValue(106682), 574, -355);
                checkDot.name = "3";
                checkDot.onClick = OnDotClick;
                dotList.Add(checkDot);

                checkDot = UICreate.createCheckDots(this.gameObject, LanUtil.getValue(106683), 462, -355);
                checkDot.name = "4";
                checkDot.onClick = OnDotClick;
                dotList.Add(checkDot);

                checkDot = UICreate.createCheckDots(this.gameObject, LanUtil.getValue(106684), 336, -355);
                checkDot.name = "5";
                checkDot.Selected = true;
                selectedDot = 5;
                checkDot.onClick = OnDotClick;
                dotList.Add(checkDot);
            }

            // A score cached by rAssess overrides the record's value; e.g. after rAssess with id
            // 42 and score 4, re-reading record 42 disables the button and selects the dot at
            // index 3.
            for (int i = 0; i < Vo.Count; i++)
            {
                if (Vo[i].id == data.record_id)
                {
                    data.last_evaluate = Vo[i].score;
                }
            }
            // 0 means not yet rated, so the commit button stays usable.
            if (data.last_evaluate == 0)
            {
                commitBtn.enable = true;
                commitBtn.setText(LanUtil.getValue(106677));
            }
            else
            {
                commitBtn.enable = false;
                commitBtn.setText(LanUtil.getValue(106685));
                SetDotSelected(data.last_evaluate - 1);
            }

        }
        else
        {
            replyLabel.text = "";
            commitBtn.gameObject.SetActive(false);
        }

        // The labels resize their height to the text, so the colliders are refit to the new size;
        // the center (width/2, -height/2) places the box below and right of the label origin.
        contentBc.size= new Vector3(contentLabel.width, contentLabel.height);
        contentBc.center = new Vector3(contentLabel.width / 2, -contentLabel.height / 2);

        replyBc.size = new Vector3(replyLabel.width, replyLabel.height);
        replyBc.center = new Vector3(replyLabel.width / 2, -replyLabel.height / 2);
         

        // Resetting position and clip offset makes a record that was scrolled earlier start again
        // from the top.
        contentUiP.transform.localPosition = new Vector3(303, -56, 0);
        contentUiP.clipOffset=Vector2.zero;
        contentUiP.baseClipRegion = new Vector4(290, -47, 594, 110);//左下角父坐标

         
        replyUiP.transform.localPosition = new Vector3(303, -208, 0);
        replyUiP.clipOffset =Vector2.zero;
        replyUiP.baseClipRegion = new Vector4(290, -47, 594, 110);//左下角父坐标

        // Blank records (id 0) are not reported as read.
        if (data.record_id != 0)
            AppFacade.getInstance().SendNotification("sReadReply", data.record_id);
    }

    /// <summary>
    /// Destroys every rating dot's GameObject and empties dotList; selectedDot goes back to -1 so a
    /// record without dots carries no score.
    /// </summary>
    void DisposeAssess()
    {
        if (assessLabel != null)
        {
            assessLabel.text = "";
        }
        if (dotList != null && dotList.Count > 0)
        {
            CheckDots dot;
            int dotCount= dotList.Count;
            for (int i = 0; i < dotCount; i++)
            {
                dot = dotList[i];
                UnityEngine.Object.Destroy(dot.gameObject);
                dot = null;
            }
            dotList.Clear();
            checkDot = null;
        }
        selectedDot = -1;
    }
     
    void OnDeleteClick(GameObject go)
    {
    }

    void DeleteReply()
    {
        AssemblyCSharp.AppFacade.getInstance().SendNotification("sDelReply", data.record_id);
    }

    public void init()
    {
        // InitUI's null checks keep repeated init calls from creating duplicate widgets;
        // sOpenReply is sent on every call.
        if(!isFinish)InitUI();
        AppFacade.getInstance().SendNotification("sOpenReply");
    }

    /// <summary>
    /// Frees the list, backgrounds, selected item and rating dots and nulls those fields, so a
    /// later InitUI recreates them; contentBg and replyBg are only dropped, not cleaned.
    /// </summary>
    public void dispose()
    {
        if (draglist != null)
        {
            draglist.dispose();
            draglist = null;
        }
        if (leftBg)
        {
            leftBg.Clean();
            leftBg = null;
        }
        if (rightBg)
        {
            rightBg.Clean();
            rightBg = null;
        }

        if (contentBg) contentBg = null;
        if (replyBg) replyBg = null;
         

        if (currentSelect != null)
        {
            currentSelect.clean();
            currentSelect = null;
        }
        DisposeAssess();
      
    }
    
    public bool isCreated()
    {
        return true;
    }

    public string getTitle()
    {
        return LanUtil.getValue(106674);
    }

    public string getEnglishTitle()
    {
        return "Reply";
    }

    /// <summary>
    /// Replaces the list only when the hashtable's list is present and non-empty; an empty result
    /// keeps the previous items on screen.
    /// </summary>
    internal void ReSort(System.Collections.Hashtable data)
    {
        List<object> list = new List<object>();
        list = data["list"] as List<object>;
        if (list != null)
            if (list.Count > 0)
                draglist.setListData(list);
    }
     
    /// <summary>
    /// After a delete the panel falls back to the blank record, the same reset setData applies to
    /// an empty list.
    /// </summary>
    internal void rDelReply()
    {
        data.record_id = 0;
        data.record_type = 0;
        data.record_status = -1;
        data.replay_content = "";
        data.content = "";

        ReadData(data);
    }

    /// <summary>
    /// body must be a Hashtable holding id and score; the score is cached in Vo for later ReadData
    /// calls and the commit button is locked.
    /// </summary>
    internal void rAssess(object body)
    {
        Hashtable result = body as Hashtable;
        ReplyVO vo = new ReplyVO();
        vo.id = Convert.ToInt64(result["id"]); 
        vo.score = Convert.ToInt32(result["score"]);
        Vo.Add(vo);
        if (commitBtn != null)
        {
            commitBtn.enable = false;
            commitBtn.setText(LanUtil.getValue(106685));
        }
    }
}
