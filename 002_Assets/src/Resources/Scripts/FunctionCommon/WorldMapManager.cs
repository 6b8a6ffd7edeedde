using System.Collections.Generic;

namespace AssemblyCSharp
{
	/// <summary>The world map's state: the maps not open yet, the one just opened, and the hang-up map it recommends.</summary>
	public class WorldMapManager
	{
		private static WorldMapManager instance;
		public bool isShowFinger;
		public bool showRecommendHang;
		private List<int> unOpenMapIDs = new List<int>();
		private int newOpenMapID;

		public static WorldMapManager GetInstance()
		{
			if (instance == null) instance = new WorldMapManager();
			return instance;
		}

		public List<int> getUnOpenMapID()
		{
			return unOpenMapIDs;
		}

		public void setUnOpenMapID(List<int> ids)
		{
			unOpenMapIDs = ids;
		}

		public int getNewOpenMapID()
		{
			return newOpenMapID;
		}

		/// <summary>A map just opened: the world map points a finger at it.</summary>
		public void setNewOpenMapID(int id)
		{
			newOpenMapID = id;
			isShowFinger = true;
		}

		/// <summary>Line branch of a map: scene ids share their hundreds.</summary>
		public int ChangeBranchMapID(int mapId, int branch)
		{
			return mapId / 100 * 100 + branch;
		}

		public bool isCantOpenMapPanel()
		{
			return FuBenUtil.isFuben();
		}

		/// <summary>The newest open map, else the current one.</summary>
		public string GetRecommendMapID()
		{
			return (newOpenMapID > 0 ? newOpenMapID : MapConfig.currSceneId).ToString();
		}

		/// <summary>The recommended map's first monster (its "monster" config), "" when it has none.</summary>
		public string GetRecommendMonster()
		{
			foreach (string id in HangPos().Keys) return id;
			return "";
		}

		public Dictionary<string, object> HangPos()
		{
			return JsonUtil.getMiniObject(MapUtil.getSceneConfig(int.Parse(GetRecommendMapID())), "monster") as Dictionary<string, object>;
		}

		/// <summary>Map name and monster of the recommended hang-up.</summary>
		public List<string> getRecommandHookMapInfo()
		{
			Dictionary<string, object> scene = MapUtil.getSceneConfig(int.Parse(GetRecommendMapID()));
			return new List<string> { JsonUtil.getString(scene, "name"), GetRecommendMonster() };
		}

		/// <summary>Opens the world map on the recommended hang-up.</summary>
		public void openHookPanel()
		{
			showRecommendHang = true;
			AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("mapWorld"));
		}
	}
}
