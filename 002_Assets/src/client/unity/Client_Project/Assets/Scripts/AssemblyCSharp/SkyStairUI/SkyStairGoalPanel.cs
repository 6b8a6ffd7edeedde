/*
 * Shows the ladder honour goals: a horizontal drag list of season goals from config, plus labels
 * for the season match count and the season end time. initUI builds the list and labels. It does
 * not call base.initUI, so no askInfo request starts from here. updateInfo fills the labels only
 * once SkyStairMgr has base data.
 */
using UnityEngine;
using msg;
using AssemblyCSharp;
/**
 * @创建时间:[2016/10/10]
 * @功能说明:天梯荣誉面板
 * 
 **/
public class SkyStairGoalPanel : SkyStairBasePanel
{
    private DragList _list;
    private UILabel _lblTip;
    private UILabel _lblSeasonTime;
    internal override void initUI()
    {
        setList();

        Image _imgBG = UICreate.createImage(gameObject, UrlManager.GetImagesPath("fuben/kftt_bg2.png"),162,-332,50,50);
        _imgBG.setSize(300, 513);
        _imgBG.setDepth(0);
        _imgBG.setEnable(false, false);
        // The initial counts are overwritten by updateInfo once base data is cached.
        _lblTip = UICreate.createLabelType(gameObject, string.Format(LanUtil.getValue(288014), 10, 20), 101, 0, 0,1,1,22);
        _lblTip.depth = 2;
        _lblTip.pivot = UIWidget.Pivot.Left;
        _lblTip.transform.localPosition = new Vector3(22, -556);
        _lblSeasonTime = UICreate.createLabelType(gameObject, string.Format(LanUtil.getValue(288015), LanUtil.getValue(310741)),
            107,0,0,1,1,22);
        _lblSeasonTime.depth = 2;
        _lblSeasonTime.pivot = UIWidget.Pivot.Right;
        _lblSeasonTime.transform.localPosition = new Vector3(974,-556);
    }

    internal override void updateInfo()
    {
        if (SkyStairMgr.getInstance().isBaseData())
        {
            // The first colour tag is used while season matches are below the configured maximum,
            // the second once it is reached.
            bool ok = SkyStairMgr.getInstance().mySeasonJoinTime < SkyStairConfig.getMaxMatchTimes();
            _lblTip.text = string.Format(LanUtil.getValue(288014),
                                 (ok?"[e61e1e]":"[3c646e]")+SkyStairMgr.getInstance().mySeasonJoinTime+"[-]",
                                 SkyStairConfig.getMaxMatchTimes());
            _lblSeasonTime.text = string.Format(LanUtil.getValue(288015),SkyStairMgr.getInstance().endTime);
        }
    }

    private void setList(bool isSetPos = true)
    {
        // The DragList is created only on the first call; every call reloads the season goal data
        // from config.
        if (_list == null)
        {
            _list = new DragList(gameObject, new Vector4(-4, -156, 778, 412),
                     DragList.Horizontal, "dragList");
            _list.setLocation(586, -152, 0);
            _list.setBarVisible(false);
            _list.dragable(true);
            _list.depth = depth + 1;
            _list.setCell<SkyStairGoalItem>(100, 946, 1, 1, 0f, 0);
        }
        _list.setListData(SkyStairConfig.getSeasonGoalList());
    }
}
