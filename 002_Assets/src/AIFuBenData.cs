/*
 * Shared state for the AIFuBen panel, created lazily by getInstance; AIFuBenProxy writes the
 * server's panel reply into it before it notifies the view.
 */
using System.Collections.Generic;

public class AIFuBenData
{
    #region 单例
    private static AIFuBenData _instance;

    public static AIFuBenData getInstance()
    {
        if (_instance == null)
        {
            // Created on the first call, without locking.
            _instance = new AIFuBenData();
        }
        return _instance;
    }
    #endregion

	public string fubenID = "";
	public int chargeModel = 0;
	public int chargeSingle = 0;
	/// <summary>
	/// Starts at 1 and is replaced by the reply's current_script_type.
	/// </summary>
	public int index = 1;
	public int teamFlag = 0;
	public int current_pass_time = 0;
	public int current_rank_pos = 0;
	public int mybest_pass_time = 0;
	public int mybest_rank_pos = 0;
	public int mybest_difficuty = 0;
	public int best_pass_time = 0;
	public int best_difficuty = 0;
	public string best_role_name = "";
	public bool isHasReward = false;
	public int last_pass_time = 0;
	public int last_rank = 0;
	public int last_model = 0;
	public List<object> rankData;
	public int model = 0;
	/// <summary>
	/// Holds the reply's current difficulty; model is a separate field.
	/// </summary>
	public int current_model = 0;
	public int currentSelectedIndex = -1;
	public int currentSelectedImage = -1;
	public AIFuBenListCell currentSelectedIndexCell = null;
	public AIFuBenListCell currentSelectedImageCell = null;


}
