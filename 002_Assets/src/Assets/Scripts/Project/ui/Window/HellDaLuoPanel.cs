/*=============================================================================
* 名称: HellPanel_Daluo
* 描述: 界面
*==============================================================================
*/

using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;


public class HellDaLuoPanel : BasePanel
{
    /// <summary>
    /// At most one suction effect exists at a time; it is destroyed before a new one is created and
    /// whenever the panel is disabled.
    /// </summary>
    UIEffect effXiShou;
   
    HellModel daLuoModel;

    DragList draglist;

    public void OnEnable()
    {
        // OnEnable can run before OnStart has built the model; in that case nothing is played, and
        // setModel starts the effect later.
        if (daLuoModel == null)
            return;
        PlayOpenEffect();
    }

    public void OnDisable()
    {
        if (effXiShou != null)
        {
            Destroy(effXiShou.gameObject);
            effXiShou = null;
        }
    }

    protected override void OnStart()
    {
        initUI();
    }
   
    void initUI()
    {
        transform.name = "HellDaLuoPanel";
        // The drag list must exist before setData below, which fills it with cells.
        draglist = new DragList(gameObject, new Vector4(-3, -224f, 598, 558), DragList.Horizontal, "dragList");
        draglist.setCell<HellListCell>(120, 588, 1, 1);
        draglist.setLocation(400 - 130, 200, 0);
        draglist.setBarVisible(false);
        draglist.depth = PopupUtil.getNewDepth();

        daLuoModel = new HellModel(gameObject);
        daLuoModel.SetLocation(-270, -200, -500);
        setData(null);
        setModel();
    }
    public override void setData(object body)
    {
        // Shows every daluo entry in the chapter of the player's current daluo id, as stored in
        // HellManager.
        int chapter = HellConfig.GetChapterDaLuo(HellManager.GetInstance().dataDaLuo.id);
        List<HellDaLuoVO> daluoList = HellConfig.GetDaLuo(chapter);

        if (daluoList == null)
            return;

        List<object> clist = new List<object>();
        for (int i = 0; i < daluoList.Count; i++)
        {
            clist.Add(daluoList[i]);
        }
        draglist.setListData(clist);
    }

    void setModel()
    {
        HellDaLuoVO vo = HellConfig.GetVODaLuo(HellManager.GetInstance().dataDaLuo.id);

        HellModelVO modelVO = vo.modelVO;
        daLuoModel.updateModel(modelVO);

        PlayOpenEffect();
    }

    void PlayOpenEffect()
    {
        // The effect chain runs only when finishDaLuoID is non-zero.
        if (HellManager.GetInstance().finishDaLuoID != 0)
        {
            StartEffect(null);
        }
    }

    void StartEffect( GameObject go)
    {
        if (effXiShou != null)
        {
            Destroy(effXiShou.gameObject);
            effXiShou = null;
        }

        effXiShou = UICreate.createEffect(gameObject, UrlManager.ModelPath("GUI_Hell_XiShou", "effects/mainUI"), -293, -93, -500);
        effXiShou.transform.localScale = Vector3.one;
        // Invoke finds the method by its name string, so renaming PlayPartEffect or PlayCellEffect
        // breaks the chain, which runs effect, one second, model parts, one second, list cell.
        Invoke("PlayPartEffect", 1f);

    }

    public void PlayPartEffect()
    {
        List<string> list = HellConfig.GetModelOpenEffect(HellManager.GetInstance().finishDaLuoID);
        // With no open-effect parts configured, the cell effect plays at once instead of after the
        // one-second delay.
        if (list.Count == 0)
            PlayCellEffect();
        else
        {
            daLuoModel.SetChildState(list, true);
            Invoke("PlayCellEffect", 1f);
        }

    }

    public void PlayCellEffect()
    {
        //隐藏之前开启的效果
        List<string> list = HellConfig.GetModelOpenEffect(HellManager.GetInstance().finishDaLuoID);
        // The same parts that PlayPartEffect turned on are turned off here before the cell
        // animation starts.
        daLuoModel.SetChildState(list, false);

        //播放DragList动画

        List<ListCell> cells = draglist.getTileList.cellList;

        int index = 0;
        for (index = 0; index < cells.Count; index++)
        {
            HellListCell cell = cells[index] as HellListCell;
            if (cell.id == HellManager.GetInstance().finishDaLuoID)
            {   //模型效果与列表效果相同
                cell.PlayFinishEffect();
                break;
            }
        }
        // After the loop, index is the matching cell's position, or cells.Count when none matched;
        // the list is scrolled only when index is above 0.
        if (index > 0)
            draglist.jumpToVerticalPage(index, true);
    }


    public override void dispose()
    {
        if (draglist != null)
        {
            draglist.dispose();
            draglist = null;
        }
    }
}
