/*
 * A panel listing other teams. initUI draws six column headers at y 228, all in the same dark
 * brown, and a horizontal DragList that uses OtherTeamListCell rows. It adds an entry button, then
 * fills the list with 20 integer items. Start calls initUI once, and the entry button's click goes
 * to onEntry.
 */
using System.Collections.Generic;
using Proto;

public class OtherTeamPanel : UnityEngine.MonoBehaviour
{
    AssemblyCSharp.DragList lstTeam;
    Button btnEntry;

    void Start()
    {
        initUI();
    }

    void initUI()
    {

        UILabel lbl1 = UICreate.createNormalLabel(gameObject, LanUtil.getValue(310655), -474, 228, 130, 30, 25);
        // The colour is RGB 52, 42, 32 scaled into Unity's 0 to 1 range.
        lbl1.color = new UnityEngine.Color(52 / 255f, 42 / 255f, 32 / 255f);
        UILabel lbl2 = UICreate.createNormalLabel(gameObject, LanUtil.getValue(310656), -317, 228, 130, 30, 25);
        lbl2.color = new UnityEngine.Color(52 / 255f, 42 / 255f, 32 / 255f);
        UILabel lbl3 = UICreate.createNormalLabel(gameObject, LanUtil.getValue(310671), -145, 228, 130, 30, 25);
        lbl3.color = new UnityEngine.Color(52 / 255f, 42 / 255f, 32 / 255f);
        UILabel lbl4 = UICreate.createNormalLabel(gameObject, LanUtil.getValue(310672), 18, 228, 130, 30, 25);
        lbl4.color = new UnityEngine.Color(52 / 255f, 42 / 255f, 32 / 255f);
        UILabel lbl5 = UICreate.createNormalLabel(gameObject, LanUtil.getValue(310673), 173, 228, 130, 30, 25);
        lbl5.color = new UnityEngine.Color(52 / 255f, 42 / 255f, 32 / 255f);
        UILabel lbl6 = UICreate.createNormalLabel(gameObject, LanUtil.getValue(310674), 413, 228, 130, 30, 25);
        lbl6.color = new UnityEngine.Color(52 / 255f, 42 / 255f, 32 / 255f);

        lstTeam = new AssemblyCSharp.DragList(gameObject, new UnityEngine.Vector4(0, -174, 1040, 385), AssemblyCSharp.DragList.Horizontal, "dragList");
        // The 1023 passed here equals the width of the background that OtherTeamListCell draws, so
        // the rows fill the cell.
        lstTeam.setCell<AssemblyCSharp.OtherTeamListCell>(43, 1023, 1, 1);
        lstTeam.setLocation(0, 181, 0);
        // The list's depth is one above PopupUtil.z.
        lstTeam.depth = PopupUtil.z + 1;

        btnEntry = UICreate.createButton(gameObject, LanUtil.getValue(310665), 0, -213, 125, 58, 28);
        btnEntry.onClick = onEntry;

        // The boxed integers 0 to 19 make up the list's 20 items.
        List<object> l = new List<object>();
        for (int i = 0; i < 20; i++) l.Add(i);
        lstTeam.setListData(l);
    }

    private void onEntry(UnityEngine.GameObject g)
    {
    }
}
