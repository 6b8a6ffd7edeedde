/*
 * Builds a popup listing the reward for each delivery car, one row per entry under "cars" in the
 * delivery config. OnStart sizes the window and loads that config section before calling InitUI,
 * which reads configData. Each row stacks a separator, a flag image and a colored label naming the
 * car and its first two awards. destroy releases the shared "factionExpress" atlas when the window
 * closes.
 */
using System;
using System.Collections.Generic;
using AssemblyCSharp;
using UnityEngine;
public class DeliveryAward : Window
{
	private UISprite titleBg;
	private UILabel titleLabel;
	private GameObject detailObj;
	private UISprite awardBg;
	private UIAtlasSimpleBg flagIcon;
	private UILabel awardLabel;
	private Dictionary<string, object> configData;
	/// <summary>
	/// One NGUI color prefix per car row; the row index i reads this array directly, so it covers
	/// rows 0 to 2.
	/// </summary>
	private String[] colorArray = new string[3] { "[00FF00]", "[00FFFF]", "[FFFF00]" };
	private List<object> awardList;
	private UISprite cutoff;
	private UILabel tipsLabel;

	private static DeliveryAward instance;
	
	protected override void OnStart()
	{
		base.OnStart ();

		this.setSize (461, 300);
        configData = JsonUtil.getMiniObject(DeliveryData.getConfig(), "cars") as Dictionary<string, object>;
        awardList = new List<object>();
		InitUI ();
	}
	
	private void InitUI()
	{
		titleBg = UICreate.createUISprite (gameObject, "titleBg4", 231, -37);
		titleBg.SetDimensions (442, 33);
		titleBg.name = "titleBg";
		titleBg.depth = 1;
		
		titleLabel = UICreate.createNormalLabel (gameObject, LanUtil.getValue (107301), 204, -28, 200, 30, 20);
		titleLabel.name = "title";
		titleLabel.depth = 2;
		
		detailObj = UICreate.createGameObject (content, 0, 0, 0);
		detailObj.name = "detailObj";
		
		awardBg = UICreate.createUISprite (detailObj, "defaultBaseboard5", 230, -96);
		awardBg.name = "awardBg";
		awardBg.SetDimensions (441, 180);
		awardBg.depth = 2;
		
		// Rows are keyed "0", "1", ... in the config, so the count is also the highest row index
		// plus one.
		int length = configData.Count;

        for (int i = 0; i < length; i++)
        {
            awardList = JsonUtil.getMiniObject(configData, i + ".award") as List<object>;

            // Separators go only between rows: with three rows, i = 0 and 1 draw one at y -70 and
            // -123, and the last row gets none.
            if (i != length - 1)
            {
                cutoff = UICreate.createUISprite(detailObj, "cutoffRule", 230, -70 - i * 53);
                cutoff.SetDimensions(423, 3);
                cutoff.depth = 3;
            }

            // Each row sits 53 units lower; row 1 puts the flag at y -98 and the label at y -108.
            flagIcon = UICreate.createUIAtlasSimpleBg(detailObj, UrlManager.ModuleAtlasPath("factionExpress", i + ""), 50, -45 - i * 53, 50, 52);
            flagIcon.depth = 3;

            string color = colorArray[i];

            // Each award is a pair of id and amount, and only the first two awards appear. Ids
            // below 100 name a currency through ToolUtil.Money; larger ids are item ids resolved
            // by MoreUtil.getVoById.
            int moneyID = JsonUtil.getInt(awardList, "0.0");
            int awardID = JsonUtil.getInt(awardList, "1.0");

            color += LanUtil.StringProfile(new string[] { JsonUtil.getString(configData, i + ".name"),
                                                          "：",
                                                          moneyID < 100 ? ToolUtil.Money[moneyID] : MoreUtil.getVoById(moneyID.ToString()).name,
                                                          JsonUtil.getString(awardList, "0.1"),
                                                          "、",
                                                          awardID < 100 ? ToolUtil.Money[awardID] : MoreUtil.getVoById(awardID.ToString()).name,
                                                          JsonUtil.getString(awardList, "1.1"),
                                                          "\n"});

            awardLabel = UICreate.createLabel(detailObj, color, 76, -55 - i * 53, 100, 30, 20);
            awardLabel.fontSize = 20;
            awardLabel.depth = 3;
            awardLabel.name = "awardLabel_" + i;
        }
		
		tipsLabel = UICreate.createBlackLabel (content, LanUtil.getValue (107302), 25, -218, 100, 30, 20);
		tipsLabel.spacingY = 8;
		tipsLabel.depth = 3;
		tipsLabel.name = "tipsLabel";
	}

    public override void destroy()
    {
        base.destroy();
        LoadManager.getInstance().removeResource(UrlManager.ModelPath("factionExpress", "uiatlas"));
    }
}
