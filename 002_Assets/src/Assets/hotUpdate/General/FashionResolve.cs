/*
 * Lets the player pick fashion pieces to break down for experience. UpdateData counts the ids in
 * FashionManager.m_resolve into showList, and each distinct id gets one FashionResolveCell in a
 * grid of six per row. Cells report every change through the static m_OnClickSelect, which InitUI
 * points at UpdataResolveData. That method keeps a running experience total and a count of picked
 * pieces per id in m_resolveDic. The devour button sends m_resolveDic as the sReloveFashion
 * notification and closes the window, or shows a message when nothing is picked.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;

public class FashionResolve : SubWindow
{
    GameObject                          m_draglist;
    List<string> m_fashionList;
    RotationPlayer m_rotationPlayer;
    FashionVO m_info;                       //当前选中的时装
    FashionManager _instanceF;
    UILabel                             addExp;         //增加经验
    /// <summary>
    /// Running experience total for the current picks, shown truncated in addExp.
    /// </summary>
    double canGetCount;             //获得经验
    /// <summary>
    /// Id to number of pieces picked for resolving; an entry is removed when its count reaches zero
    /// or less.
    /// </summary>
    Dictionary<string, int>          m_resolveDic;

    public delegate void ObjectDelegate(bool isSelected,string id ,double addNum,int count);
    public static ObjectDelegate m_OnClickSelect;

    Button DevourBtn;
    UIGrid    gridI;
    List<FashionResolveCell>    m_cellList;
    /// <summary>
    /// Id to number of copies owned, built from m_resolve; for example, ids a, b, a give a=2 and
    /// b=1.
    /// </summary>
    Dictionary<string, int>    showList;
    protected override void OnStart()
    {
        base.OnStart();
        InitUI();
    }
    
    public void InitUI()
    {
        z = -450;
        setSize(600, 435);
        
        m_cellList = new List<FashionResolveCell>();
        
        abt = LanUtil.getValue("211005");
        updateReaderQ(3460);
    
        DevourBtn = UICreate.createButton(content, LanUtil.getValue(211013), 503, -329, 154, 56);
        DevourBtn.name = "DevourBtn";
        DevourBtn.setDepth(2);
        DevourBtn.onClick = OnBtnClick;
        
        UISprite bg = UICreate.createUISprite(gameObject, "board9",  300, -190, null, null);
        bg.SetDimensions(570,350);
        bg.depth = 0;

        // Set before any cell exists, so every cell reports its selections to this window.
        m_OnClickSelect = UpdataResolveData;
        m_draglist = UICreate.initDragPanel(transform, "", new Vector4(225, -113,555, 330), getParentDepth() + 1, true, null, UIScrollView.Movement.Vertical);
        m_draglist.transform.localPosition = new Vector3(82, -71);
        gridI = UICreate.create<UIGrid>(m_draglist, 0, 0, 0);
        gridI._maxPerLine = 6;
        gridI.cellHeight = 95;
        gridI.cellWidth = 92;

        UISprite tempbg = UICreate.createUISprite(content, "CheckBox_defaultImage", 168, -326, null, null);
        tempbg.SetDimensions(304,35);
        UILabel tipMsg =  UICreate.createLabelType(tempbg.gameObject, LanUtil.getValue(211014), 101, -92, -1, 1,1,  20);
        addExp = UICreate.createLabelType(gameObject, "", 26, 137, -396,1,1, 20);
        addExp.pivot = UIWidget.Pivot.Left;
        UpdateData();
    }

    void OnBtnClick(GameObject go)
    {
        if (go.transform.name == "DevourBtn")
        {
            // With nothing picked, only a floating message is shown and the window stays open.
            if (m_resolveDic.Count == 0)
            {
                FloatTextControl.addCenterMulti(LanUtil.getValue("211037"));
            }
            else
            {
                AppFacade.getInstance().SendNotification("sReloveFashion",m_resolveDic);
                destroy();
            }
        }
    }
    
    void onCompleteFinished(GameObject go)
    {
    }
    
    void UpdateData()
    {
        // Copied, so counting works on a snapshot of FashionManager's list.
        m_fashionList = new List<string>(FashionManager.GetInstance().m_resolve);
        
        m_resolveDic = new Dictionary<string, int>();
        showList = new Dictionary<string, int>();
        for (int i = 0; i < m_fashionList.Count; i++)
        {
            if (showList.ContainsKey(m_fashionList[i]))
            {
                showList[m_fashionList[i]]++;
            }
            else
            {
                showList.Add(m_fashionList[i],1);
            }
        }
        StartCoroutine(CreateFashionItem());
    }

    /// <summary>
    /// Creates every cell in one pass, naming each after its id and passing it the count as text.
    /// UIDragScrollView lets a drag on a cell scroll the panel. It then waits 0.01 seconds once per
    /// distinct id before repositioning the grid.
    /// </summary>
    IEnumerator CreateFashionItem()
    {
        foreach (var bind in showList)
        {
            FashionResolveCell bang = UICreate.create<FashionResolveCell>(gridI.gameObject, 0, 0, 0); 
            bang.gameObject.AddComponent<UIDragScrollView>().scrollView = m_draglist.GetComponent<UIScrollView>();
            bang.name = bind.Key.ToString();
            bang.Init(bind.Value.ToString());
        }
        for (int i = 0;  i < showList.Count; i++)
        {
            yield return new WaitForSeconds(0.01f); 
        }
        gridI.Reposition();
    }
    
    /// <summary>
    /// addNum is the experience per piece and count the number of pieces, so the total changes by
    /// addNum * count. For example, addNum 50 with count 2 adds 100, and the label shows +100.
    /// While the total is zero, a negative change is ignored entirely, leaving the label,
    /// dictionary and button unchanged.
    /// </summary>
    void UpdataResolveData(bool isSelected ,string id ,double addNum,int count)
    {
        if (canGetCount == 0 && addNum < 0)
        {
           
        }
        else
        {
            canGetCount += addNum * count;
           if(addExp != null)
           {
              addExp.gameObject.SetActive(true);
               addExp.text = string.Format("{0}{1}", "+", ((int)canGetCount).ToString());
           }

            // A deselect for an id that is not in the dictionary changes nothing here, although
            // the total above has already moved.
            if (m_resolveDic.ContainsKey(id))
            {
                if (isSelected)
                {
                    m_resolveDic[id] += count;
                }
                else
                {
                    m_resolveDic[id] -= count;
                    if (m_resolveDic[id] <= 0)
                    {
                        m_resolveDic.Remove(id);
                    }
                }
            }
            else
            {
                if (isSelected)
                {
                    m_resolveDic.Add(id, count);
                }
            }

            // The button stays grayed while no id remains picked.
            if (m_resolveDic.Count > 0)
            {
                DevourBtn.SetBtnGray(false);
            }
            else
            {
                DevourBtn.SetBtnGray(true);
            }
        }
    }
}
