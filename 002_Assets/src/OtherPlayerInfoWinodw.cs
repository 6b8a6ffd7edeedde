/*
 * Shows another player's equipment from a HumanInfoVO passed to SetOpenData. OnStart registers the
 * window's mediator, sets z and size, hides the rank model after 0.2 seconds and builds the UI,
 * and destroy removes the mediator again.
 */
using UnityEngine;
using AssemblyCSharp;

public class OtherPlayerInfoWinodw : SubWindow
{
    public RankModelPanel rankModel;
    private OtherPlayerInfoMediator mediator;
    private HumanInfoVO _dataVo;
    protected override void OnStart()
    {
        mediator = new OtherPlayerInfoMediator(this);
        AppFacade.getInstance().RegisterMediator(mediator);
        this.z = -500;
        setSize(498, 500);
        Invoke("hideRankModel", 0.2f);
        InitUI();
    }

    void hideRankModel()
    {
        if (RankModelPanel.instance != null)
            RankModelPanel.instance.SetModelVisible(false, false);
    }

    /// <summary>
    /// _dataVo must already be set, because it is handed to OtherPlayerInfoEquip through static
    /// fields before the component is added. Its objId decides whether the add-friend button
    /// appears, which happens only for players other than the local one.
    /// </summary>
    public void InitUI()                                   // 初始化ui
    {
        setParentDepth(PopupUtil.getNewDepth() + 10);
        OtherPlayerInfoEquip.roleData = _dataVo;

        GameObject equipPanel = UICreate.createGameObject(content, 0, 0, 0);
        OtherPlayerInfoEquip.playerInfoWin = content;
        OtherPlayerInfoEquip opie = equipPanel.AddComponent<OtherPlayerInfoEquip>();
        equipPanel.transform.localPosition = new Vector2(70, -70);

        if (PlayerData.getInstance().data.roleId != _dataVo.objId)
        {
            Button addBtn = UICreate.createButton(content, LanUtil.getValue(LanUtil.getValue(310558)), 568, -394, 154, 56, 28);
            addBtn.styleName = "ButtonOrange";
            addBtn.onClick = AddFriendClick;
        }
    }

    override protected void OnLaterStart()
    {
        base.OnLaterStart();
        titlenameUILabel.text = LanUtil.getValue(310559);
    }

    private void AddFriendClick(GameObject go)
    {
        AppFacade.getInstance().SendNotification("sAddFriendToList", _dataVo.objId);
    }

    /// <summary>
    /// A null argument leaves the previous data in place.
    /// </summary>
    public override void SetOpenData(object data)
    {
        if (data != null)
        {
            _dataVo = data as HumanInfoVO;
        }
    }

    public override void destroy()
    {
        AppFacade.getInstance().RemoveMediator(mediator.MediatorName);
        _dataVo = null;
        base.destroy();
    }
}
