/*
 * Holds the per-player state that a player model needs beyond AnData: career code, camp,
 * companion, titles, appearance flags, pet, wing and talisman ids, and equipment, fashion and
 * title tables keyed by int. The object fields are created empty, so a fresh instance has no null
 * tables. mountsData and companionName start as null. RoleData extends this class for the player's
 * own data.
 */
using System.Collections.Generic;

namespace AssemblyCSharp
{
	/// <summary>A user's (player's) data: what a model of a player needs beside AnData.</summary>
	public class UsData : AnData
	{
		public int occCareer;
		public int occStep;
		public int currentCharge;
		public int camp_id;
		public int GangGas;
		public bool changeShape;
		public string companionName;
		public int companionOcc;
		public int intimacy;
		public int designation;
		public int titleid;
		public bool enable_Alpha = true;
		public bool isShowFahion = true;
		public bool isCollecting;
		public bool offline;
		public int sitState;
		public int headIcon;
		public int jingjienum;
		public int vipnum;
		public int pkArenaRank;
		public int girlGodId;
		public int girlGodRide;
		public int petCid;
		public long petId;
		public double wingId;
		public int wingLvl;
		public int talismanId;
		public int talismanGrade;
		public MountsData mountsData;
		public FactionVo factionVo = new FactionVo();
		public ServerVO serverVO = new ServerVO();
		public Dictionary<int, EquipVO> equipList = new Dictionary<int, EquipVO>();
		public Dictionary<int, FashionVO> fashionList = new Dictionary<int, FashionVO>();
		public Dictionary<int, TitleVo> titleList = new Dictionary<int, TitleVo>();

		/// <summary>The career of occCareer (101 -> 1).</summary>
		public int career
		{
			// Integer division drops the last two digits, so occCareer 305 gives career 3, and any
			// code below 100 gives 0.
			get { return occCareer / 100; }
		}
	}
}
