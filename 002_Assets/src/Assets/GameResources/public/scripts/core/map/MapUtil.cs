/*
 * Static helpers that convert between pixel and grid-cell coordinates, query the grid held in the
 * shared mapData field, and read per-scene settings from the cached "scene" JSON config. Grid
 * queries such as isWalk, getAreaFlag, getNearest and CanWalkThePath dereference mapData, so it
 * must be assigned before they run. getNearest and CanWalkThePath share one LineGenerator and each
 * restarts it with start before stepping along it. Scene lookups pass through getSceneConfig or
 * getSceneConfigId, which resolve a missing id to its group's first scene and follow a string
 * entry as an alias to another key.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace AssemblyCSharp
{
	internal class   MapUtil
    {
		/// <summary>
		/// 变换格子像素坐标
		/// </summary>
		/// <returns>The cell point.</returns>
		/// <param name="x">The x coordinate.</param>
		/// <param name="y">The y coordinate.</param>
		public static Vector2 getCellPoint(double x, double y){
			return new Vector2 { x = getCellPointX (x), y = getCellPointY (y) };
		}

		public static int getCellPointX(double v){
			// The cast truncates toward zero, so if cellWidth were 32, pixel 70 gives cell 2 (70 /
			// 32 = 2.19), and pixels -31 through 31 all give cell 0.
			return (int)(v / MapConfig.cellWidth);
		}
		
		public static int getCellPointY(double v){
			return (int)(v / MapConfig.cellHeight);
		}

		/// <summary>
		/// 变换像素坐标
		/// </summary>
		/// <returns>The pixel point.</returns>
		/// <param name="x">The x coordinate.</param>
		/// <param name="y">The y coordinate.</param>
		public static Vector2 getPixelPoint(double x, double y){
			
			return new Vector2 { x = getPixelPointX(x), y = getPixelPointY(y) };
		}

		public static int getPixelPointX(double v){
			// Returns the pixel at the centre of the cell, not its corner: with a cell width of
			// 32, cell 2 gives 2 * 32 + 16 = 80.
			return (int)(v * MapConfig.cellWidth + MapConfig.cellWidth * 0.5);
		}
		
		public static int getPixelPointY(double v){
			return (int)(v * MapConfig.cellHeight +  MapConfig.cellHeight * 0.5);
		}

		public static Vector2 getCenterPixelPoint(Vector2 pos){
			
			// Snapping to a cell and back yields that cell's centre, e.g. pixel 70 goes to cell 2
			// and then to pixel 80 with a 32-pixel cell.
			pos = getCellPoint (pos.x, pos.y);
			return getPixelPoint(pos.x, pos.y);
			
	  	}

		/// <summary>
		/// 取格子数据
		/// </summary>
		/// <returns>The point.</returns>
		/// <param name="x">The x coordinate.</param>
		/// <param name="y">The y coordinate.</param>
		public static int getPointValue(int x, int y){
			// Returns -1 when no map is loaded, when y is not below gridYNum, or when the row is
			// null or shorter than x + 1.
			if (mapData != null) {
				if(mapData.gridYNum > y ){
					int[] rows = mapData.gridData[y];
					if(rows != null && rows.Length > x){
						return rows[x] ;
					}
				}
			}
			return -1;
		}

		/// <summary>
		/// Shared grid used by every walkability and area query in this class.
		/// </summary>
		public static MapData mapData = null;

	    private static LineGenerator line = new LineGenerator ();

		public static int getAreaFlag(int x, int y){
			int areaFlag = mapData.getAreaFlag (x, y);
			// A missing flag (-1) or WALK_MIN_VALUE is replaced by the map's default area.
			if (areaFlag == -1 || areaFlag == MapNodeType.WALK_MIN_VALUE) {
				return mapData.defaultAreaFlag;
			}
			return areaFlag;
		}
		/// <summary>
		/// 获取最近可寻路的点
		/// </summary>
		/// <returns>The nearest walk pos.</returns>
		public static Vector2 getNearest(Vector2 p1, Vector2 p2){
			// Works in cell coordinates: steps from p2 toward p1 one unit at a time and stops at
			// the first walkable point; if none is found, the last point reached is returned.
			line.start (p2, p1);
			while (line.hasNext ()) {
				p2 = line.next (p2,1);
				if (mapData.isWalk ((int)p2.x,(int)p2.y)) {
					break;
				}
			}
			return p2;
		}

		public static bool CanWalkThePath(Vector2 p1, Vector2 p2) {
			// Pixel positions are reduced to cells first, then each step from p1 toward p2 must be
			// walkable; the first blocked cell returns false.
			p1 = getCellPoint (p1.x, p1.y);
			p2 = getCellPoint (p2.x, p2.y);
			line.start (p1, p2);
			while (line.hasNext ()) {
				p2 = line.next (p2, 1);
				if (!mapData.isWalk ((int)p2.x, (int)p2.y)) return false;
			}
			return true;
		}

		public static Vector2 getNearestPixPoint(Vector2 p1, Vector2 p2){
			p1 = getCellPoint (p1.x, p1.y);
			p2 = getCellPoint (p2.x, p2.y);
			// getNearest expects cells, so both points are converted before the call and the
			// result is converted back to that cell's centre pixel.
			Vector2 v = getNearest (p1, p2);
			return getPixelPoint (v.x, v.y);
		}

		/// <summary>
		/// Together with offsetY these give the four diagonal neighbours (1,1), (1,-1), (-1,-1),
		/// (-1,1), tried in that order.
		/// </summary>
		public static int[] offsetX = new int[]{1,1,-1,-1};

		public static int[] offsetY = new int[]{1,-1,-1,1};

		/// <summary>
		/// 返回大场景ID
		/// </summary>
		/// <returns>The parent scene.</returns>
		/// <param name="sceneId">Scene identifier.</param>
		public static int getParentScene(int sceneId){
			// Ids of 2000000 and above are returned unchanged.
			if (!isBaseScene (sceneId)) {
				return sceneId;
			}
			// Truncates to the hundred below: 1001023 * 0.01 = 10010.23, cast to 10010, times 100
			// gives 1001000.
			int jsonSceneId = (int)(sceneId * 0.01);
			jsonSceneId *= 100;
			return jsonSceneId;
		}

		/// <summary>
		/// 是否是大场景
		/// </summary>
		/// <returns><c>true</c> if this instance is base scene the specified sceneId; otherwise, <c>false</c>.</returns>
		/// <param name="sceneId">Scene identifier.</param>
		public static bool isBaseScene(int sceneId = 0){
			// Zero means the player's current scene.
			if (sceneId == 0)
				sceneId = PlayerData.getInstance ().data.sceneId;
			return sceneId < 2000000;
		}

		public static int getSceneSrc(int sceneId){
			// && binds tighter than ||, so the test below is (rvtype 1 and scene 1001001) or
			// rvtype 2 or rvtype 3.
			sceneId = Int32.Parse (getSceneConfigId (sceneId));
			// 如果是镜像服务器，玩家到默认出生场景时，将场景改为镜像场景
			if (ServerConfig.rvtype == 1 && sceneId == 1001001 || ServerConfig.rvtype == 2 
			    || ServerConfig.rvtype == 3) {
				if (ServerConfig.rvClentSceneId > 0)
					return ServerConfig.rvClentSceneId;
			}

			Dictionary<string, object> then = getSceneConfig (sceneId);
			// A non-zero loopTo redirects to another scene id.
			if (JsonUtil.getInt (then,"loopTo") != 0)
				return JsonUtil.getInt (then,"loopTo");
			return sceneId;
		}

		public static object getNpcs(int sceneId){
			Dictionary<string, object> then = getSceneConfig (sceneId);
			return JsonUtil.getMiniObject(then, "npc");
		}

		public static int getSliceType(int sceneId) {
			Dictionary<string, object> sceneData = getSceneConfig(sceneId);
			return JsonUtil.getInt(sceneData, "slice_type");
		}

		public static string getWeatherUrl(int sceneId) {
			Dictionary<string, object> sceneData = getSceneConfig(sceneId);
			if (sceneData.ContainsKey("weatherUrl")) {
				return JsonUtil.getString(sceneData, "weatherUrl");
			} else {
				return null;
			}
		}

		public static List<object> getDaoBaoRoute(int sceneId) {
			Dictionary<string, object> sceneData = getSceneConfig(sceneId);
			if (sceneData.ContainsKey("DaoBaoPos")) {
				// Null when the key is absent or the value is not a list.
				List<object> daobao = sceneData["DaoBaoPos"] as List<object>;
				return daobao;
			}
			else {
				return null;
			}
		}

		public static object getPickNpcs(int sceneId){
			Dictionary<string, object> then = getSceneConfig (sceneId);
			return JsonUtil.getMiniObject(then, "pick_npc");
		}

		public static object getJumps(int sceneId)
		{
			Dictionary<string, object> then = getSceneConfig (sceneId);
			return JsonUtil.getMiniObject(then, "jump");
		}

		public static List<object> getExits(int sceneId){
			Dictionary<string, object> then = getSceneConfig (sceneId);
			return (JsonUtil.getMiniObject(then, "exits") as List<object>);
		}
		
		public static string getSceneName(int sceneId){
			Dictionary<string, object> then = getSceneConfig (sceneId);
			return JsonUtil.getString(then, "name");
		}
		
		public static int getDefaultArea(int sceneId){
			
			Dictionary<string, object> then = getSceneConfig (sceneId);
			int area = JsonUtil.getInt(then, "area_mode");
			// A zero area_mode falls back to the safe area.
			if (area == 0)
				area = MapNodeType.AREA_SAFE;
			return area; 
		}

		public static string getHellAward(int sceneId, out int posX, out int posY, out int dir){
			Dictionary<string, object> then = getSceneConfig (sceneId);
			posX = JsonUtil.getInt (then,"hell_award_pos.0");
			posY = JsonUtil.getInt (then, "hell_award_pos.1");
			dir = JsonUtil.getInt (then, "hell_award_pos.2");
			// Career is 1-based while the award list is 0-based, so career 1 reads "hell_award.0".
			int cate = PlayerData.getInstance ().data.career - 1;
			return JsonUtil.getString (then, "hell_award."+cate);
		}

		/// <summary>
		/// Searches pick_npc, then npc, then monster for the id and uses the first match; returns
		/// Vector2.zero if none holds it.
		/// </summary>
		public Vector2 GetTargetPos(int sceneID, int id)
		{
			Dictionary<string, object> then = getSceneConfig (sceneID);
			string[] param = new string[3] { "pick_npc", "npc", "monster" };

			for ( int i = 0; i < param.Length ; i ++ )
			{
				object npc = JsonUtil.getMiniObject (then, param[i] + "." + id );
				if ( npc != null )
				{
					int x = JsonUtil.getInt (npc,"flyX");
					int y = JsonUtil.getInt (npc,"flyY");
					// When flyX and flyY are both zero, pick_npc and monster entries take the
					// first element of their posX/posY lists, while npc entries read posX/posY as
					// single values.
					if (x==0 && y==0 && (i == 0||i == 2))
					{
						x = JsonUtil.getInt (npc,"posX.0");
						y = JsonUtil.getInt (npc,"posY.0");
					}
					else if (x==0 && y==0)
					{
						x = JsonUtil.getInt (npc,"posX");
						y = JsonUtil.getInt (npc,"posY");
					}
					return new Vector2 (x,y);
				}
			}

			return Vector2.zero;
		}

		public static string getHellAward(int sceneId){
			int px, py, dir;
			return getHellAward (sceneId, out px, out py, out dir);
		}

		public static bool isIntoSceneEffect(int sceneId) {
			Dictionary<string, object> then = getSceneConfig (sceneId);
			// A scene without into_effect plays the effect; otherwise only a value of 1 does.
			if (!then.ContainsKey("into_effect")) {
				return true;
			}
			return JsonUtil.getInt(then, "into_effect") == 1;
		}

		public static object getEffects(int sceneId) {
			Dictionary<string, object> then = ConfigManager.getInstance ().getMiniJson ("scene_effect") as Dictionary<string, object>;
			// The scene_effect table is keyed by the resolved config id, so aliased and fallback
			// scenes share effects.
			return JsonUtil.getMiniObject(then, getSceneConfigId(sceneId));
		}

		public static Dictionary<string, object> getSceneAllConfig() {
			// Loaded lazily and kept for later calls; if the cast gives null, the next call
			// retries the load.
			if( sceneConfig == null ){
				sceneConfig = ConfigManager.getInstance ().getMiniJson ("scene") as Dictionary<string, object>;
			}
			return sceneConfig;
		}


		/// <summary>
		/// 取场景配置
		/// </summary>
		/// <returns>The scene config.</returns>
		/// <param name="sceneId">Scene identifier.</param>
		public static Dictionary<string, object> getSceneConfig(int sceneId){
			
			Dictionary<string, object> then =  getSceneAllConfig();
			object data = JsonUtil.getMiniObject(then, sceneId.ToString());
			// An unknown id falls back to the first scene of its thousand group: 1001023 becomes
			// "1001001".
			if (data == null)
				data = ((sceneId / 1000 *1000 + 1).ToString());
			// A string entry is an alias key and is followed one level; an entry that is neither a
			// dictionary nor a string alias gives null.
			if (data is string) {
				data = JsonUtil.getMiniObject(then, data.ToString());
			}
			return (data as Dictionary<string, object>);
		}

		public static Vector2 getMonsterPos(int sceneId){
			Dictionary<string, object> then = getSceneConfig (sceneId);
			Vector2 targetPos = Vector2.zero;
			// Picks the monster whose first posX/posY entry is closest to the player's px/py;
			// returns zero when the scene lists no monsters.
			if (then.ContainsKey ("monster")) { 
				
				Vector2 point;
				Vector2 mypoint = new Vector2(PlayerData.getInstance().data.px, PlayerData.getInstance().data.py);
				float distance = float.MaxValue;
				float temporary;
				foreach (KeyValuePair<string, object> mons in (then["monster"] as Dictionary<string, object>)){
					point.x = float.Parse (((mons.Value as Dictionary<string, object>) ["posX"]as List<object>)[0].ToString());
					point.y = float.Parse (((mons.Value as Dictionary<string, object>) ["posY"]as List<object>)[0].ToString());
					temporary = Vector2.Distance(mypoint,point);
					if ( temporary < distance )
					{
						targetPos = point;
						distance = temporary;
					}
				}
				
			}
			return targetPos;
		}

		private static Dictionary<string, object> sceneConfig = null;

		/// <summary>
		/// 取场景真实配置
		/// 优化了geiSceneConfig(1000001 / ..002等情况不用再在场景配置里面修改了)
		/// </summary>
		/// <returns>The scene config identifier.</returns>
		/// <param name="sceneId">Scene identifier.</param>
		public static string getSceneConfigId(int sceneId){
			// Zero returns "0" without a config lookup.
			if (sceneId == 0)
				return sceneId.ToString();
			
			Dictionary<string, object> then =  getSceneAllConfig();
			string rs = sceneId.ToString();
			object data = JsonUtil.getMiniObject(then, rs);
			// Same resolution as getSceneConfig, but returns the key instead of the data, and the
			// fallback id is returned without checking it in turn.
			if (data == null) {
				rs = (sceneId / 1000 *1000 + 1).ToString();
			} else if (data is string) {
				rs = data.ToString();
			}
			
			return rs;;
		}

		public static string getSceneConfigId(string sceneId){
			return getSceneConfigId(int.Parse(sceneId));
		}

		/// <summary>
		/// 场景挂机位置	
		/// </summary>
		/// <returns>The scene hook position.</returns>
		/// <param name="sceneId">Scene identifier.</param>
		public static Vector2 getSceneHookPos(int sceneId) {

			Dictionary<string, object> then = getSceneConfig (sceneId);

			Vector2 toma = new Vector2(0,0);
				
			// Without hook_pos the result is (0,0).
			if (then.ContainsKey("hook_pos")) {
				List<object> hookPos = JsonUtil.getMiniObject(then, "hook_pos") as List<object>;
				toma.x = int.Parse(hookPos[0].ToString());
				toma.y = int.Parse(hookPos[1].ToString());
			}

			return toma;
		}

		/// <summary>
		/// 是否开始挂机
		/// </summary>
		/// <returns><c>true</c> if this instance get scen enter hook the specified sceneId; otherwise, <c>false</c>.</returns>
		/// <param name="sceneId">Scene identifier.</param>
		public static bool getScenEnterHook(int sceneId){

			Dictionary<string, object> then = getSceneConfig (sceneId);

			// Only a value of exactly 1 enables hooking on entry.
			bool hookOk = JsonUtil.getInt(then, "enter_hook") == 1;

			return hookOk;

		}


		public static  bool isEqualScene(int scene1, int scene2){

			// Compares resolved keys, so an alias or an id that falls back to the same group entry
			// counts as the same scene.
			bool rs = getSceneConfigId (scene1).Equals (getSceneConfigId (scene2));

			return rs;
		}


		public static int getEntryId(int sceneId){

			// Drops the last three digits: 1001023 gives 1001000.
			return (sceneId / 1000 * 1000);

		}

		public static bool isWalk(int px, int py){
			
			return mapData.isWalk (px,py);
		}

		public static bool isWalk(Vector2 pos){
			
			return mapData.isWalk (pos);
		}

		/// <summary>
		/// 取格子的阻挡类型
		/// </summary>
		public static int getBlockType(float px, float py){

			// Despite the variable name this is a cell, not a pixel.
			Vector2 pixelPoint = getCellPoint (px, py);
			int cellX = (int)pixelPoint.x;
			int cellY = (int)pixelPoint.y;

			if (mapData.isWalk (cellX, cellY)) {
				return mapData.getBlockFlag(cellX,cellY); 
			}

			// For a blocked cell, the block flag of the first walkable diagonal neighbour is used;
			// 0 if none is walkable.
			for (int m = 0; m < 4; m++) {
				if(mapData.isWalk (cellX + offsetX [m], cellY + offsetY [m]))
					return mapData.getBlockFlag(cellX + offsetX [m], cellY + offsetY [m]) ;
			}

			return 0;
		}

		/// <summary>
		/// 取得最近能走的点
		/// </summary>
		/// <returns>The nearest walk.</returns>
		/// <param name="px">Px.</param>
		/// <param name="py">Py.</param>
		public static Vector2 getNearestWalk(int px, int py){
			Vector2 v = new Vector2 (px, py);
			// Cell coordinates: a blocked cell is replaced by its first walkable diagonal
			// neighbour, and left unchanged if none is walkable.
			if (!mapData.isWalk (px, py)) {
				for (int m = 0; m < 4; m ++) {
					int x = px + offsetX [m];
					int y = py + offsetY [m];
					if (mapData.isWalk (x, y)) {
						v.x = x;
						v.y = y;
						break;
					}
				}
			}
			return v;
		}

		public static Dictionary<string, object> getSkyBg(int sceneId)
		{
			Dictionary<string, object> then = getSceneConfig (sceneId);

			// Null when skybg is absent or is not an object.
			return JsonUtil.getMiniObject (then, "skybg") as Dictionary<string, object>;
		}
	}
}
