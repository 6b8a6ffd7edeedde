/*
 * Static team helpers: a create/join entry point guarded by the current scene, a shared list of
 * pending invite or request entries that drives the team icon's show and remove notifications, and
 * a membership check against PlayerData's team.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace AssemblyCSharp
{
    public class TeamUtil
    {
        /** 队伍图标列表 */
		public static List<Hashtable> iconList = new List<Hashtable>();

		/** 创建队伍 */
		public static void createTeam(long id){
			// Scene 30201 blocks teaming; in that case only the alert is shown and no notification
			// is sent.
			if( !canTeam() ){
				OperateAlert.getInstance().show( LanUtil.getValue("106127") );
			}else{
				if( PlayerData.getInstance().data.teamVo.hasTeam ){
                    OperateAlert.getInstance().show(LanUtil.getValue("106128"));
				}else{
                    OperateAlert.getInstance().show(LanUtil.getValue("106129"));
				}
                // The join notification is sent whether or not a team already exists; hasTeam only
                // chooses which message is shown first.
                AppFacade.getInstance().SendNotification("sJoinTeam", id);
			}
		}

        private static bool canTeam()
        {
            int sceneId = PlayerData.getInstance().data.sceneId;
            if (sceneId == 30201)
            {
                return false;
            }
            return true;
        }

		/** 添加队伍邀请或申请队伍的图标 */
        public static void addToTeam(int type, long id, string name, int lvl = 0, int fighting = 0)
        {
			// Each call appends a new entry, even if the id is already listed, and sends sShowIcon
			// again.
			Hashtable data = new Hashtable();
			data["type"] = type;
			data["id"] = id;
			data["name"] = name;
			data["lvl"] = lvl;
			data["fighting"] = fighting;
			iconList.Add(data);
			IconVo vo = new IconVo();
			vo.type = IconPanel.ICON_TEAM;
			vo.isRemove = false;
			AppFacade.getInstance().SendNotification("sShowIcon", vo);
		}

		/** 移除队伍图标 */
        public static void removeTip(long id)
        {
			// Only the first entry with a matching id is removed. The break leaves the foreach
			// before List's enumerator would throw for the modified list.
			foreach( Hashtable item in iconList ){
				if( (long)(item["id"]) == id ){
					iconList.Remove( item );
					break;
				}
			}
			// The icon is removed only when no entries remain. For example, two pending entries
			// need two calls.
			if( iconList.Count == 0 ){
				AppFacade.getInstance().SendNotification("sRemoveIcon", IconPanel.ICON_TEAM);
			}
		}

		/** 指定唯一id是否是本队的队员 */
		public static bool isInMyTeam(long id){
			bool result = false;
			TeamVo data = PlayerData.getInstance().data.teamVo;
			if( !data.hasTeam ){
				return false;
			}
			int count = data.mems.Count;
			TeamMemVo mem;
			for( int i=0; i<count; i++ ){
				mem = data.mems[i];
				if( mem.id == id ){
					result = true;
					break;
				}
			}
			return result;
		}
    }
}
