/*
 * A team panel with two layers. container1 holds a tips title and create and join buttons, and it
 * starts hidden. container2 shows the current team: a banner, an icon in a grid frame, name and
 * battle labels, a remaining-times label, three PeakTeamCell slots, entry, dissolve and quit
 * buttons, and a multi-line info label. Start calls initUI once. Nothing in this file changes
 * which container is active, so container2 is the one visible after setup. The button clicks go to
 * the on* handlers.
 */
using Proto;

public class MyTeamPanel : UnityEngine.MonoBehaviour
{
    UnityEngine.GameObject container1;
    UnityEngine.GameObject container2;
    UILabel lblTeamName;
    UILabel lblTeamBattle;
    UILabel lblLeftTimes;

    UISprite teamIcon;

    PeakTeamCell cell1;
    PeakTeamCell cell2;
    PeakTeamCell cell3;

    Button btnEntry;
    Button btnDissolve;
    Button btnQuit;
    void Start()
    {
        initUI();
    }

    void initUI()
    {
        container1 = UICreate.createGameObject(gameObject, 0, 0, 0);
        container2 = UICreate.createGameObject(gameObject, 0, 0, 0);

        // Only container1 is hidden; container2 stays active as created.
        container1.SetActive(false);

        UICreate.createUIAtlasSimpleBg(container1, UrlManager.ModuleAtlasPath("peakVS", "title_Tips"), 0, 85);
        UICreate.createButton(container1, LanUtil.getValue(310660), -92, 0, 154, 56, 28).onClick = onCreate;
        UICreate.createButton(container1, LanUtil.getValue(310661), 92, 0, 154, 56, 28).onClick = onJoin;

        UICreate.createUIAtlasSimpleBg(container2, UrlManager.ModuleAtlasPath("peakVS", "bg3"), 61, 202).SetDimensions(247, 60);
        // fg1 is set to depth 1 so it draws over the bg3 banner next to it.
        UICreate.createUIAtlasSimpleBg(container2, UrlManager.ModuleAtlasPath("peakVS", "fg1"), -9, 202).depth = 1;

        UISprite bg3 = UICreate.createUISprite(container2, "black_bg", 0, 204);
        bg3.alpha = 0.5f;
        bg3.SetDimensions(1055, 82);

        // The 76 by 76 grid frame and teamIcon share the position -99, 204. The icon gets depth 1
        // so it sits on top of the frame.
        UICreate.createUISprite(container2, "single_grid", -99, 204).SetDimensions(76, 76);
        teamIcon = UICreate.createUIAtlasSimpleBg(container2, UrlManager.ModuleAtlasPath("peakVS", "team_1"), -99, 204);
        teamIcon.depth = 1;
        lblTeamName = UICreate.createNormalLabel(container2, LanUtil.getValue(310662), 39, 223, 150, 30, 20);
        lblTeamBattle = UICreate.createNormalLabel(container2, LanUtil.getValue(310663), 39, 197, 150, 30, 20);

        lblLeftTimes = UICreate.createNormalLabel(container2, LanUtil.getValue(310664), -302, -203, 300, 30, 20);

        // The three slots share y -225 and sit left, middle and right at x -332, 0 and 326.
        PeakTeamCell leftCell = UICreate.create<PeakTeamCell>(container2, -332, -225);
        PeakTeamCell middleCell = UICreate.create<PeakTeamCell>(container2, 0, -225);
        PeakTeamCell rightCell = UICreate.create<PeakTeamCell>(container2, 326, -225);

        // The three buttons share y -211; entry is centred, and dissolve and quit sit to the right
        // at 281 and 431.
        btnEntry = UICreate.createButton(container2, LanUtil.getValue(310665), 0, -211, 125, 58, 28);
        btnEntry.onClick = onEntry;

        btnDissolve = UICreate.createButton(container2, LanUtil.getValue(310666), 281, -211, 125, 58, 28);
        btnDissolve.onClick = onDissolve;

        btnQuit = UICreate.createButton(container2, LanUtil.getValue(310667), 431, -211, 125, 58, 28);
        btnQuit.onClick = onQuit;

        // This label gets a 300 by 100 box and 10 units of line spacing, so it can hold several
        // lines.
        UILabel lbl = UICreate.createNormalLabel(container2, LanUtil.getValue(310668), -511, 226, 300, 100, 20);
        lbl.spacingY = 10;
    }

    private void onCreate(UnityEngine.GameObject g)
    {
    }

    private void onJoin(UnityEngine.GameObject g)
    {

    }

    private void onEntry(UnityEngine.GameObject g)
    {
    }

    private void onDissolve(UnityEngine.GameObject g)
    {
    }

    private void onQuit(UnityEngine.GameObject g)
    {
    }
}
