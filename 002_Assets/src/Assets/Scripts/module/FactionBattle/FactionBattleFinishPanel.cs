/*
 * Shows the end-of-battle ranking in a sub-window. It first loads the faction battle atlas and
 * stores it on FactionBattleMgr. Then it builds a result sprite that is visible only when
 * isBattleWin is true, a header strip with seven localized column titles, and a draggable list
 * filled from getFinishRank. All of this UI is built in the atlas-load callback, so none of it
 * exists until loading completes.
 */
using System;
using UnityEngine;
using AssemblyCSharp;
public class FactionBattleFinishPanel : SubWindow
{
    UIAtlas _atlas;
    UISprite spResult;
    DragList _list;
    protected override void OnStart()
    {
        z = -550;
        this.setSize(760, 434);
        this.abt = "　　　";
        LoadManager.getInstance().LoadModuleResource(UrlManager.ModuleAtlasPath("factionBattle").Replace("?", ""), loadAtlas, null, null, null, 2);
    }

    void loadAtlas(LoadParam param)
    {
        // The atlas must be set before initUI, because the result sprite is created from it.
        FactionBattleMgr.getInstance().atlas = _atlas = param.uiatlas;
        initUI();
    }

    void initUI()
    {
        spResult = UICreate.createUISprite(content, "zqxm_txt8", 380, 95, null, _atlas);
        spResult.depth = 1;
        spResult.gameObject.SetActive(FactionBattleMgr.getInstance().isBattleWin());

        UISprite bgTop = UICreate.createUISprite(content, "board1", 0, 0, null, null);
        bgTop.depth = 2;
        bgTop.SetDimensions(720, 40);
        bgTop.transform.localPosition = new Vector3(380, 34);

        // Column x positions run from -318 to 274 and are relative to the 720-wide header strip,
        // which is centred at x=380 in the content.
        UILabel label = UICreate.createLabelType(bgTop.gameObject, LanUtil.getValue(201002), 109, -318, 0, 1, 1, 22);
        label.depth = 3;
        label = UICreate.createLabelType(bgTop.gameObject, LanUtil.getValue(108294), 109, -224, 0, 1, 1, 22);
        label.depth = 3;
        label = UICreate.createLabelType(bgTop.gameObject, LanUtil.getValue(108295), 109, -132, 0, 1, 1, 22);
        label.depth = 3;
        label = UICreate.createLabelType(bgTop.gameObject, LanUtil.getValue(108296), 109, -74, 0, 1, 1, 22);
        label.depth = 3;
        label = UICreate.createLabelType(bgTop.gameObject, LanUtil.getValue(108297), 109, 4, 0, 1, 1, 22);
        label.depth = 3;
        label = UICreate.createLabelType(bgTop.gameObject, LanUtil.getValue(108298), 109, 128, 0, 1, 1, 22);
        label.depth = 3;
        label = UICreate.createLabelType(bgTop.gameObject, LanUtil.getValue(108303), 109, 274, 0, 1, 1, 22);
        label.depth = 3;

        UISprite bg = UICreate.createUISprite(content, "board2", 0, 0, null, null);
        bg.depth = 2;
        bg.SetDimensions(720, 360);
        bg.transform.localPosition = new Vector3(380, -166);

        setList();
    }

    void setList()
    {
        // The list is created only once. A later setList call just refills the same list with the
        // current ranking.
        if (_list == null)
        {
            _list = new DragList(content, new Vector4(0, -156, 720, 358), DragList.Horizontal);
            _list.setLocation(380, -8, 0);
            _list.setBarVisible(false);
            _list.dragable(true);
            _list.depth = getParentDepth() + 1;
            // Each ranking row is 42 high and 716 wide, one entry per line.
            _list.setCell<FactionBattleFinishItem>(42, 716, 1, 1, 0, 0);
        }
        _list.setListData(FactionBattleMgr.getInstance().getFinishRank());
    }
}
