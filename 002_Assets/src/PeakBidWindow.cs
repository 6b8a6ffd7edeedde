/*
 * A window for bidding on a match between two teams. OnStart calls initUI. It sizes the window,
 * lays a wide baseboard with two side boards, and adds a title and two divider lines. Next it adds
 * a child UIPanel that holds two team titles and six member cells, three under each title. It ends
 * with three clickable option sprites named "1", "2" and "3", which all report to onSelect, and a
 * bid button wired to onBid. The left column is at x 86 or 193 and the right at x 590 or 697,
 * around a centre near x 443.
 */
using Proto;

public class PeakBidWindow : Window
{
    Button btnBid;

    PeakTeamTitle teamTitle1;
    PeakTeamTitle teamTitle2;

    PeakMemberCell teamCell1;
    PeakMemberCell teamCell2;
    PeakMemberCell teamCell3;
    PeakMemberCell teamCell4;
    PeakMemberCell teamCell5;
    PeakMemberCell teamCell6;

    protected override void OnStart()
    {
        initUI();
    }

    private void initUI()
    {
        setSize(890, 555);
        abu.depth = -1;
        setBGStyle("cellbg1");

        // The wide board at x 445 sits under both side boards, at x 193 and 697.
        UICreate.createUISprite(content, "defaultBaseboard2", 445, -202).SetDimensions(858, 375);
        UICreate.createUISprite(content, "defaultBaseboard1", 193, -202).SetDimensions(335, 357);
        UICreate.createUISprite(content, "defaultBaseboard1", 697, -202).SetDimensions(335, 357);

        //中间的标题
        UICreate.createUIAtlasSimpleBg(this.content.gameObject, UrlManager.ModuleAtlasPath("peakVS", "title_bg"), 428, 14);
        UIAtlasSimpleBg ts = UICreate.createUIAtlasSimpleBg(this.content.gameObject, UrlManager.ModuleAtlasPath("peakVS", "guess"), 443, 16);
        ts.depth = 2;
        UIAtlasSimpleBg left = UICreate.createUIAtlasSimpleBg(this.content.gameObject, UrlManager.ModuleAtlasPath("peakVS", "opponent"), 444, -200);
        left.depth = 1;

        // Each column gets a 316 by 2 divider at y -115, between its team title and its member
        // cells. Depth 3 draws it above the boards.
        UISprite line1 = UICreate.createUIAtlasSimpleBg(content, UrlManager.ModuleAtlasPath("peakVS", "line"), 196, -115, 316, 2);
        line1.depth = 3;

        UISprite line2 = UICreate.createUIAtlasSimpleBg(content, UrlManager.ModuleAtlasPath("peakVS", "line"), 707, -115, 316, 2);
        line2.depth = 3;

        UICreate.createNormalLabel(content, LanUtil.getValue(310675), 160, -406, 150, 30, 24);
        UnityEngine.GameObject tot = UICreate.createGameObject(content, 0, 0, 0);
        // The titles and cells live in their own UIPanel with a depth 3 above the parent, so NGUI
        // draws them above the window's other content.
        UIPanel pl = tot.AddComponent<UIPanel>();
        pl.depth = getParentDepth() + 3;

        teamTitle1 = UICreate.create<PeakTeamTitle>(tot, 86, -71);
        teamTitle2 = UICreate.create<PeakTeamTitle>(tot, 590, -71);

        // Rows in each column are about 85 units apart, at y -162, -246 and -331.
        teamCell1 = UICreate.create<PeakMemberCell>(tot, 86, -162);
        teamCell2 = UICreate.create<PeakMemberCell>(tot, 86, -246);
        teamCell3 = UICreate.create<PeakMemberCell>(tot, 86, -331);

        teamCell4 = UICreate.create<PeakMemberCell>(tot, 590, -162);
        teamCell5 = UICreate.create<PeakMemberCell>(tot, 590, -246);
        teamCell6 = UICreate.create<PeakMemberCell>(tot, 590, -331);

        // The middle option is created first, at x 443, then the left one at 322 and the right one
        // at 562. The names are the only thing that tells them apart inside the shared onSelect
        // callback.
        createSelect(443, "1", LanUtil.getValue(310676));
        createSelect(322, "2", LanUtil.getValue(310677));
        createSelect(562, "3", LanUtil.getValue(310678));

        //下
        btnBid = UICreate.createButton(content, LanUtil.getValue(310679), 443, -464, 100, 57, 28);
        btnBid.onClick = onBid;
    }

    private void createSelect(int x, string name, string text)
    {
        // All option sprites share y -413 and a 100 by 34 size. Each caption is a child offset by
        // -23, 9 from its sprite.
        UISprite sprite = UICreate.createUISprite(content, "chatInput", x, -413, onSelect);
        sprite.SetDimensions(100, 34);
        sprite.name = name;

        UICreate.createNormalLabel(sprite.gameObject, text, -23, 9, 100, 30, 21);
    }

    private void onSelect(UnityEngine.GameObject g)
    {
    }

    private void onBid(UnityEngine.GameObject g)
    {
    }
}
