/*
 * Builds a static stats panel for the player's designation bonuses, drawing on the DesignationAttr
 * held by PlayerdesignationManager. OnStart sets the window's z and then calls InitUI once. InitUI
 * sizes the window and adds two board sprites and a title. It then fills a left column with
 * defense and hp, a right column with attack speed, move speed and forceHurt, and adds a count
 * line built around DesignationAttr.num. When no DesignationAttr is available, only the size and
 * background settings are applied and the panel stays empty.
 */
using UnityEngine;
using msg;
using AssemblyCSharp;

public class DesignationAttrWindow : SubWindow
{
	/// <summary>
	/// Static, so every instance shares it; label and icon depths below are offsets from it (depth
	/// + 4).
	/// </summary>
	public static int depth = 0;
	private static UIPanel panel;
	public static 	GameObject parent;
	string[] attrname = new string[3] { LanUtil.getValue(268001), LanUtil.getValue(268002),LanUtil.getValue(268003)};
	UIEventListener listener;
	int blackBgDepth;
	Vector3 blackBgp;
	Transform tipsBG;
	
	
	protected override void OnStart()
	{
		z = -550;
		InitUI();
	}
	
	
	
	private void InitUI()
    {
        setSize(502, 330);
        setBgnameactive(false);

        // Early return: every widget after this point needs the attribute data, so a null leaves
        // an empty, sized window.
        DesignationAttr tempDesignationAttr = PlayerdesignationManager.GetInstance().DesignationAttr;
        if (tempDesignationAttr == null)
            return;

        UISprite boardsprite = UICreate.createUISprite(content.gameObject, "board2", 251f, -102, null, null);
        boardsprite.SetDimensions(462, 264);
        boardsprite.depth = -1;
        UISprite board1sprite = UICreate.createUISprite(content.gameObject, "board1", 251f, 5, null, null);
        board1sprite.SetDimensions(462, 48);
        board1sprite.depth = 2;
        gameObject.name = "DesignationAttrWindow";
        UILabel bnameLabel = UICreate.createLabelType(content, LanUtil.getValue(310523), 107024, 206, 52, 100, 24, 20);

        // Created at size 1x1; the pivot and the explicit localPosition below take the place of
        // the passed coordinates, so the text grows down and right from (57, -141).
        UILabel curDescLab = UICreate.createLabelType(gameObject, "", 101024, 57, -141, 1, 1, 20);
        curDescLab.depth = depth + 4;
        curDescLab.pivot = UIWidget.Pivot.TopLeft;
        curDescLab.transform.localPosition = new Vector3(57f, -141f, 0);
        curDescLab.spacingY = 10;

        string msg = "";
        // Each value ends with "[-]", NGUI markup that closes the last colour run, so a colour
        // opened before the value does not carry onto the next line.
        msg += LanUtil.getValue(268095) + tempDesignationAttr.attr.defense + "[-]\n";
        msg += LanUtil.getValue(268096) + tempDesignationAttr.attr.hp + "[-]\n";
        curDescLab.text = msg;


        // The passed position (44, -18) is overwritten two lines later by (288, -142), which lines
        // this column up beside the left one.
        UILabel curDescLab1 = UICreate.createLabelType(gameObject, "", 101024, 44, -18, 1, 1, 20);
        curDescLab1.depth = depth + 4;
        curDescLab1.pivot = UIWidget.Pivot.TopLeft;
        curDescLab1.transform.localPosition = new Vector3(288f, -142, 0);
        curDescLab1.spacingY = 10;

        msg = "";
        msg += LanUtil.getValue(268007) + tempDesignationAttr.attr.attackSpeed + "[-]\n";
        msg += LanUtil.getValue(268008) + tempDesignationAttr.attr.moveSpeed + "[-]\n";
        msg += LanUtil.getValue(268009) + tempDesignationAttr.attr.forceHurt + "[-]\n";
        // The final line is localized text only, with no attribute value and no "[-]".
        msg += LanUtil.getValue(268010);
        curDescLab1.text = msg;

        UILabel numLabel = UICreate.createLabelType(gameObject, "", 129024, 246, -65, 1, 1, 20);
        numLabel.text = LanUtil.getValue(268011) + tempDesignationAttr.num + LanUtil.getValue(268012);
        // Fixed at 3 instead of being offset from the static depth like the other labels.
        numLabel.depth = 3;

        UISprite zhubiaoshi = UICreate.createUISprite(gameObject, "dian_biaoshi1", 40f, -110f, null, null);
        zhubiaoshi.depth = depth + 4;
        zhubiaoshi.SetDimensions(20, 20);


        UILabel label = UICreate.createLabelType(gameObject, LanUtil.getValue(268013), 101024, 130, -110, 1, 1, 20);
        label.depth = depth + 4;
    }
}
