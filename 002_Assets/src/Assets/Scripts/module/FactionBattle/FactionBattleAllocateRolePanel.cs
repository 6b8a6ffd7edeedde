/*
 * Builds a sub-window that lists every member of the player's faction in a vertically scrolling,
 * soft-clipped panel, with one allocation row per member. Each row is given the id and type taken
 * from the open data at build time. Rows only carry that data if SetOpenData has run before
 * OnStart; otherwise they keep the default empty id and type 0.
 */
using UnityEngine;
public class FactionBattleAllocateRolePanel : SubWindow
{
    UIScrollView scrolView;
    string _id;
    int type;

    protected override void OnStart()
    {
        z = -550;
        initUI();
    }

    public override void SetOpenData(object data)
    {
        base.SetOpenData(data);
        if (data != null)
        {
            // Open data is expected as "id|type". For example, "7|2" gives _id "7" and type 2. A
            // string without a '|' or with a non-numeric second part throws here.
            string[] list = data.ToString().Split('|');
            _id = list[0];
            type = int.Parse(list[1]);
        }
    }

    void initUI()
    {
        setSize(600, 434);
        abt = LanUtil.getValue(108243);
        createScrollView();

        UISprite backGround = UICreate.createUISprite(content, "board2", 300, -148, null);
        backGround.SetDimensions(560, 402);

        if (FactionManager.GetInstance().MFactionInfo != null)
        {
            for (int i = 0; i < FactionManager.GetInstance().MFactionInfo.memList.Count; i++)
            {
                // Row i sits at y = 136 - 112*i, so the third member (i=2) lands at -88. Every row
                // draws one depth above the background board.
                FactionBattleAllocateRoleItem item = UICreate.create<FactionBattleAllocateRoleItem>(scrolView.gameObject, 0, 136 - 112 * i, 0);
                item.setDatas(backGround.depth + 1, FactionManager.GetInstance().MFactionInfo.memList[i], _id, type);
            }
        }
    }

    void createScrollView()
    {
        scrolView = UICreate.createGameObject(content, 300, -145, 0).AddComponent<UIScrollView>();
        scrolView.name = "scrolView";

        UIPanel panel = scrolView.GetComponent<UIPanel>();
        panel.depth = this.gameObject.transform.parent.GetComponent<UIPanel>().depth + 1;
        panel.clipping = UIDrawCall.Clipping.SoftClip;
        scrolView.movement = UIScrollView.Movement.Vertical;

        panel.baseClipRegion = new Vector4(0, 0, 558, 388);
    }
}
