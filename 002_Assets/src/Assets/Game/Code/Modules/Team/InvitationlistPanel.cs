/*
 * Opens a sub window listing players who can be invited to the team, shown as InvitalistCell rows
 * in a DragList. TeamManager.Invitation selects the source: 1 for friends, 2 for the faction ask
 * list, 3 for nearby players. Friend and faction entries are copied into new PkShowHuman objects,
 * so every cell receives the type it casts to. The local player's roleId is skipped in all three
 * sources. An empty result sets a source-specific hint text instead.
 */
using msg;
using System.Collections;
using System.Collections.Generic;
using AssemblyCSharp;
using UnityEngine;

public class InvitationlistPanel : SubWindow
{
    private Dictionary<string, object> InlayconfigData;
    private DragList dragList;
    private UILabel tishi;
    protected override void OnStart()
    {
        z = -550;
        // The "as" cast leaves this null if the "Inlay" config is not a string-keyed dictionary.
        InlayconfigData = ConfigManager.getInstance().getMiniJson("Inlay") as Dictionary<string, object>;
        InitUI();
    }

    public override void destroy()
    {

        // Unused assets are unloaded before the base class destroys the window.
        LoadManager.UnloadUnusedAssets();
        base.destroy();
    }

    private void InitUI()
    {
        setSize(600, 436);
        abt = LanUtil.getValue(281007);
        updateReaderQ(3400);
        UISprite basebg = UICreate.createUISprite(content, "board2", 300, -148, null, null);
        basebg.SetDimensions(565, 410);
        tishi = UICreate.createLabelType(this.gameObject, "", 109024, 300, -180, 1, 1, 20);
        tishi.depth = 3;
        List<object> datalist = new List<object>();
          dragList = new DragList(content, new Vector4(0f, -150f, 560f, 405f), DragList.Horizontal, "dragList");
          dragList.setCell<InvitalistCell>(104, 560, 1, 1, 0f, 0);
          dragList.setLocation(300, -1, 0);
          dragList.setBarVisible(false);
          dragList.dragable(true);
          // The list is placed one depth above the parent so it draws over the window background.
          int depth = getParentDepth() + 1;
          dragList.depth = depth;
          List<object> list = new List<object>();
          // Any Invitation value other than 1, 2 or 3 leaves the list empty and sets no hint text.
          switch (TeamManager.GetInstance().Invitation)
          {
              case 1://好友
                  IDictionaryEnumerator enumerator = FriendsManager.GetInstance().friendList.GetEnumerator();
                  while (enumerator.MoveNext())
                  {
                      personCommonInfo nearlist = enumerator.Value as personCommonInfo;
                      // Only friends whose isOnline equals 0 are taken, and the local player is
                      // excluded.
                      if (nearlist.objId != PlayerData.getInstance().data.roleId && nearlist.isOnline == 0)
                      {
                          PkShowHuman newdata = new PkShowHuman();
                          newdata.baseInfo.objId = nearlist.objId;
                          newdata.baseInfo.name = nearlist.name;
                          newdata.baseInfo.occ = nearlist.occ;
                          newdata.baseInfo.level = nearlist.level;
                          list.Add(newdata);
                      }
                  }
                  if (list.Count == 0)
                  {
                      tishi.text = LanUtil.getValue(281022);
                  }
                  break;
              case 2://工会
                  // Entries come from factionTeamAskList, which must already be filled when this
                  // window opens.
                  foreach (TeamAsk askInfo in TeamManager.GetInstance().factionTeamAskList.askList)
                  {
                      if (askInfo.objId != PlayerData.getInstance().data.roleId)
                      {
                          PkShowHuman newdata = new PkShowHuman();
                          newdata.baseInfo.objId = askInfo.objId;
                          newdata.baseInfo.name = askInfo.name;
                          newdata.baseInfo.occ = askInfo.occ;
                          newdata.baseInfo.level = askInfo.level;
                          list.Add(newdata);
                      }
                  }
                  if (list.Count == 0)
                  {
                      tishi.text = LanUtil.getValue(281023);
                  }
                  break;
              case 3://附近
                  // Nearby entries are added unchanged; a non-PkShowHuman item makes the "as" cast
                  // null and the next line throw.
                  foreach (object item in PlayerData.getInstance().data.friendList.nearList)
                  {
                      PkShowHuman nearlist = item as PkShowHuman;
                      if (nearlist.baseInfo.objId != PlayerData.getInstance().data.roleId)
                          list.Add(item);
                  }
                  if (list.Count == 0)
                  {
                      tishi.text = LanUtil.getValue(281024);
                  }
                  break;
          }
          // Sets the cell data even when empty, so the list simply shows no rows next to the hint.
          dragList.setListData(list);
    }
    private void InitJHlist()
    {
    }



    /// <summary>
    /// Buttons are identified by transform name; "decomposeBtn" closes this window before sending
    /// sPromotoPetGrowUp.
    /// </summary>
    private void OnBtnClick(GameObject go)
    {
        if (go.transform.name == "GrowshowBtn")
        {
        }
        else if (go.transform.name == "decomposeBtn")
        {
            destroy();
            AppFacade.getInstance().SendNotification("sPromotoPetGrowUp");
        }
    }
}
