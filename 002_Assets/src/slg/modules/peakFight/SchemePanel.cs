/*
 * Builds a bidding panel when Unity calls Start. initUI creates every widget once: a title, four
 * mirrored background pieces, a central head and roll image, six bid items, sixteen player boards
 * in two columns and three action buttons. Only lblLeftTimes and the three buttons are kept in
 * fields. The bid items and win markers get distinct GameObject names instead. Bid item clicks go
 * to onBid, and the buttons go to onScore, onMyBid and onRank.
 */
using System.Collections.Generic;
using AssemblyCSharp;
using UnityEngine;

public class SchemePanel : MonoBehaviour
{
    UILabel lblLeftTimes;
    Button btnScore;
    Button btnBid;
    Button btnRank;
    /// <summary>
    /// Six bid item positions: the left column top to bottom, then the right column. Each Vector2
    /// literal converts implicitly to a Vector3 with z 0.
    /// </summary>
    List<Vector3> pos = new List<Vector3>() { new Vector2(-205, 115), new Vector2(-160, 0), new Vector2(-205, -116), new Vector2(208, 115), new Vector2(158, 0), new Vector2(208, -116) };

	void Start ()
	{
	    initUI();
	}

    void initUI()
    {
        //背景框
        UICreate.createUIAtlasSimpleBg(gameObject, UrlManager.ModuleAtlasPath("peakVS", "title_race"), 0, 201, 1, 1, 0);
        // One bg1 image fills all four quadrants. The sign of its X and Y scale mirrors it to
        // match each position, so the frame comes out symmetric.
        UICreate.createUIAtlasSimpleBg(gameObject, UrlManager.ModuleAtlasPath("peakVS", "bg1"), -226, 100, 1, 1, 0).SetLocScale(-1, -1, 1);
        UICreate.createUIAtlasSimpleBg(gameObject, UrlManager.ModuleAtlasPath("peakVS", "bg1"), -226, -105, 1, 1, 0).SetLocScale(-1, 1, 1);
        UICreate.createUIAtlasSimpleBg(gameObject, UrlManager.ModuleAtlasPath("peakVS", "bg1"), 228, 100, 1, 1, 0).SetLocScale(1, -1, 1);
        UICreate.createUIAtlasSimpleBg(gameObject, UrlManager.ModuleAtlasPath("peakVS", "bg1"), 228, -105, 1, 1, 0).SetLocScale(1, 1, 1);

        UISprite head = UICreate.createUIAtlasSimpleBg(gameObject, UrlManager.ModuleAtlasPath("peakVS", "head"), 0, 24, 1, 1, 0);
        // Depth 2 draws the head above the depth-1 bid items.
        head.depth = 2;
        UISprite roll = UICreate.createUIAtlasSimpleBg(gameObject, UrlManager.ModuleAtlasPath("peakVS", "roll"), 0, -45, 1, 1, 0);
        roll.SetDimensions(197, 195);

        for (int i = 0; i < pos.Count; i++)
        {
            // Each bid item is a clickable sprite routed to onBid. It is named btnBid1 to btnBid6
            // from i + 1, so the six items differ by name.
            UISprite bidItem = UICreate.createUISprite(gameObject, "chatInput", pos[i].x, pos[i].y, onBid);
            bidItem.name = "btnBid" + (i + 1);
            bidItem.depth = 1;
            bidItem.SetDimensions(84, 34);
            UILabel lblBid = UICreate.createNormalLabel(bidItem.gameObject, LanUtil.getValue(310679), -21, 8, 100, 30, 20);
            // Depth 2 keeps the label above its depth-1 sprite.
            lblBid.depth = 2;
        }

        lblLeftTimes = UICreate.createNormalLabel(gameObject, LanUtil.getValue(310720), -125, -143, 300, 30, 20);

        for (int i = 0; i < 16; i++)
        {
            // i/8 picks the column and i%8 picks the row. For example, i = 0–7 sit at x -410 and i
            // = 8–15 at x 412 (-410 + 822), each row 58 lower from y 202. So i = 9 lands at x 412,
            // y 144.
            UISprite player = UICreate.createUIAtlasSimpleBg(gameObject, UrlManager.ModuleAtlasPath("peakVS", "baseBoard"), -410 + (i/8)*822, 202 - (i%8)*58, 1, 1, 0);
            player.SetDimensions(200, 36);
            UILabel lbl = UICreate.createNormalLabel(player.gameObject, LanUtil.getValue(310721), -75, 8, 150, 30, 22);
            lbl.depth = 3;
            UISprite win = UICreate.createUIAtlasSimpleBg(player.gameObject, UrlManager.ModuleAtlasPath("peakVS", "win"), 80, 0, 1, 1, 0);
            // Naming the win marker by its board index 0–15 gives each marker a distinct name
            // under its board.
            win.name = i.ToString();
            win.depth = 2;
        }

        // The three action buttons share y -202 and are spaced about 156 apart, centered on x 0.
        btnScore = UICreate.createButton(gameObject, LanUtil.getValue(310722), -157, -202, 125, 58, 28);
        btnScore.onClick = onScore;

        btnBid = UICreate.createButton(gameObject, LanUtil.getValue(310723), 0, -202, 125, 58, 28);
        btnBid.onClick = onMyBid;

        btnRank = UICreate.createButton(gameObject, LanUtil.getValue(310724), 156, -202, 125, 58, 28);
        btnRank.onClick = onRank;
    }

    void onBid(GameObject g)
    {
        
    }

    void onScore(GameObject g)
    {
        
    }

    void onMyBid(GameObject g)
    {
        
    }

    void onRank(GameObject g)
    {
        
    }
}
