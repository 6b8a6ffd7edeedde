/*
 * Holds the state of one cutscene dialogue. play stops player movement, keeps the drama ID on a
 * lazily created singleton and opens the npcTalk menu. getData turns that ID's entry in the
 * zhuang_bi config into an array of DramaVO lines, with names falling back to the robot config and
 * audio and model entries picked by the player's gender. DramaVO carries one line, and its npcId
 * falls back to the effect name.
 */
using System;
using System.Collections.Generic;
using AssemblyCSharp;

public class DramaPopup
{
	public UIEventListener.VoidDelegate onPlayEnd;
	public static DramaPopup instance;

	public string dramaID;

	// 过场情节
	public static void play(string id)
	{
		// Movement is disabled before the talk menu opens.
		DramaControl.getInstance().canMove = false;
		if (instance == null)
		{
			instance = new DramaPopup();
		}
		// An existing instance is reused, so a later play replaces the previous ID.
		instance.dramaID = id;
		AppFacade.getInstance ().SendNotification("menuOpen", new ModuleParam("npcTalk", 0, 1, null, null));
	}

	// 最好外部调用
	public static void Destory()
	{
		// Only clears the static reference.
		instance = null;
	}

	// dramaId_0_npcName = 副本名字
	// dramaId_0_npcId = iconId
	// dramaId_1_npcId = 0
	// dramaId_2_speak_0 = 我是燕倩影
	// dramaId_3_speak_0 = 我是小龙女
	public DramaVO[] getData()
	{
		// Returns null when the ID has no list; an empty list gives an empty array.
		List<Object> dramaList = JsonUtil.getMiniObject(ConfigManager.getInstance().getMiniJson ("zhuang_bi"), dramaID) as List<Object>;

		if (dramaList == null)
		{
			return null;
		}

		DramaVO[] dramaVO = new DramaVO[dramaList.Count];

		for (int i = 0; i < dramaList.Count; i ++)
		{
			dramaVO[i] = new DramaVO();

			// 人物ID
			dramaVO[i].npcId = JsonUtil.getString(dramaList, i + ".npcId");

			// 特效名称
			dramaVO[i].effectSrc = JsonUtil.getString(dramaList, i + ".effectSrc");

			// 人物名 读表
			dramaVO[i].npcName = JsonUtil.getString(dramaList, i + ".npcName");

			// When the line gives no name, it is read from the robot table keyed by npcId, which
			// itself falls back to effectSrc.
			if(dramaVO[i].npcName == null)
				dramaVO[i].npcName = JsonUtil.getString(ConfigManager.getInstance().getMiniJson ("robot"), dramaVO[i].npcId + ".name");

			// 说话内容
			dramaVO[i].speak = JsonUtil.getString(dramaList, i + ".speak.0");

			List<Object> audios = JsonUtil.getMiniObject(dramaList, i + ".audio") as List<Object>;

			List<Object> modelSrcs = JsonUtil.getMiniObject(dramaList, i + ".modelSrc") as List<Object>;

			if (audios != null)
			{
				// With two audio entries, gender 1 takes index 0 and gender 2 takes index 1;
				// otherwise the first entry is used for every player.
				if (audios.Count == 2)
					dramaVO[i].audio = audios[ PlayerData.getInstance().data.gender - 1].ToString();
				else
					dramaVO[i].audio = audios[0].ToString();
			}

			if (modelSrcs != null)
			{
				// Model entries are always indexed by gender minus one, so each list needs one
				// entry per gender.
				dramaVO[i].src = modelSrcs[ PlayerData.getInstance().data.gender - 1].ToString();
			}
		}

		return dramaVO;
	}

	/// <summary>
	/// 是否显示UI 为了过场
	/// </summary>
	public  bool isShowUI = true;

	/// <summary>
	/// 是否增加模型 为了过场
	/// </summary>
	public  bool isShowModel = true;
}

/// <summary>
/// 剧情
/// </summary>
public class DramaVO
{
	private string _npcId;

	/// <summary>
	/// 特效名称
	/// </summary>
	public string effectSrc;

	/// <summary>
	/// 人物名
	/// </summary>
	public string npcName;

	/// <summary>
	/// 说话内容
	/// </summary>
	public string speak;

	/// <summary>
	/// 不用
	/// </summary>
	public char[] words;

	public string audio;

	public string src;

	/// <summary>
	/// 如果没有人物ID 就用特效名称显示
	/// </summary>
	public string npcId {
		// Returns the stored ID when one is set, otherwise effectSrc.
		get
		{
			if (_npcId != null)
				return _npcId;
			return effectSrc;
		}
		set
		{
			_npcId = value;
		}
	}
}
