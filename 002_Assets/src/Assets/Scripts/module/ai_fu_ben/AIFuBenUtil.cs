/*
 * Static helpers for the AI dungeon module. They open its menus by sending notifications through
 * the app facade, recognize its scenes by id, build a dungeon id from the current data index and a
 * mode, and format score and rank text from localized strings. openAIFuBenTeam, getFuBenId and
 * getSocreTxt read the shared AIFuBenData instance, so its index and fubenID must be set first.
 */
using System.Collections.Generic;
using System.Text;
using AssemblyCSharp;

public class AIFuBenUtil {

    /// <summary>
    /// Checked by isAiFuBen with IndexOf, a linear scan of the list.
    /// </summary>
    public static List<int> AI_FUBEN_LIST = new List<int>() { 29110, 29120, 29130, 29140, 29150, 29160, 29170, 29180,
            29210, 29220, 29230, 29240, 29250, 29260, 29270, 29280, 29310, 29320, 29330, 29340, 29350, 29360, 29370, 29380,
            29410, 29420, 29430, 29440, 29450, 29460, 29470, 29480, 29510, 29520, 29530, 29540, 29550, 29560, 29570, 29580,
            29610, 29620, 29630, 29640, 29650, 29660, 29670, 29680, 29710, 29720, 29730, 29740, 29750, 29760, 29770, 29780,
            28100, 28200, 28300, 28400, 28500, 28600, 28700 };

    public static void openAIFuBen() {
        AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("aiFuBen", 0, 0, null, null));
    }

    public static void openAIFuBenRank(bool isSingle) {
        // The rank-data notification is sent before the menu opens and carries 0 for single and 1
        // otherwise.
        AppFacade.getInstance().SendNotification("S_AIFUBEN_RANKDATA", isSingle ? 0 : 1);
        AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("aiFuBenRank", 0, 0, null, null));
    }

    public static void openAIFuBenTeam(int model = 0) {
        // fubenID must be numeric text or int.Parse throws.
        FuBenTeamWindow.selectedId = int.Parse(AIFuBenData.getInstance().fubenID);
        FuBenTeamWindow.grade = model;
        AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("fuBenTeam", 0, 0, null, null));
    }

    public static bool isAiFuBen(int sceneId) {
        return AI_FUBEN_LIST.IndexOf(sceneId) != -1;
    }

    public static string getFuBenId(int model) {
        // A mode of -1 counts as 0, so the third value is 4 + model; for example, model 2 gives
        // "6".
        if (model == -1) {
            model = 0;
        }
        return LanUtil.StringProfile("29", AIFuBenData.getInstance().index + "", (4 + model) + "", "0");
    }

    private static string[] modelStrArr = new string[]{LanUtil.getValue("105304"), LanUtil.getValue("105305"), LanUtil.getValue("105306"), LanUtil.getValue("105307")};

    private static string myScore = LanUtil.getValue("105308");
    private static string myRank = LanUtil.getValue("105309");

    public static string getModelStr(int index) {
        // Negative indexes give an empty string, and indexes above 3 use the last label.
        if (index < 0) return "";
        if (index > 3) {
            index = 3;
        }
        return modelStrArr[index];
    }

    public static string formateTime(int time) {
        // Turns seconds into MM:SS, for example 125 into "02:05". Minutes are not capped, so 6000
        // gives "100:00".
        int minute = time / 60;
        StringBuilder nTime = new StringBuilder();
        if (minute < 10) {
            nTime.Append("0");
        }
        nTime.Append(minute);
        nTime.Append(":");
        int second = time - minute * 60;
        if (second < 10) {
            nTime.Append("0");
        }
        nTime.Append(second);
        return nTime.ToString();
    }

    public static string getSocreTxt(int time, int index) {
        // A zero time or negative index shows a fixed placeholder. When the data index is 7, the
        // raw number is shown instead of MM:SS.
        if (time == 0 || index < 0) {
            return LanUtil.StringProfile(myScore, LanUtil.getValue("105310"));
        } else {
            if (AIFuBenData.getInstance().index == 7) {
                return LanUtil.StringProfile(myScore, time + "", " - ", getModelStr(index));
            }
            return LanUtil.StringProfile(myScore, formateTime(time), " - ", getModelStr(index));
        }
    }

    public static string getCurrRankTxt(int rank) {
        return LanUtil.StringProfile(myRank, rank.ToString());
    }

}
