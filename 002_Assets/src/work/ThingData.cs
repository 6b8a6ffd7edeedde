/*
 * Entity record whose srcCid and category are worked out on first read and then cached. srcCid is
 * looked up in the "robot" config under cid + ".jid", with cid as the fallback when the lookup is
 * empty. category comes from srcCid's first character. Setting either property to null makes the
 * next read work it out again.
 */
using UnityEngine;
#pragma warning disable 169
namespace AssemblyCSharp {
	public class ThingData {
		public long roleId;

		public int kind;

		public string _category;

		private string _srcCid;

		public string defaultCid;

		public string cid;

		public string material;
		
		public string modelSrc;

		public string headSrc;

		private string _nickname;

		public int gender;

		public int px;
		public int py;
		public Vector3 scale = Vector3.one;
		public Vector3 rotation = Vector3.zero;
		public bool showShadow = true;
		public bool canSelect = true;

		public string effect;

		public string effectHook;
		
		public int pz = 0;
		
		public int dir = 5;

		public bool fixedDir = false;

		public long flag = -1;

		public string srcCid {
			get {
				if (_srcCid == null) {
					_srcCid = JsonUtil.getString (ConfigManager.getInstance ().getMiniJson ("robot"), cid + ".jid");
					if (string.IsNullOrEmpty (_srcCid))
						_srcCid = cid;
				}
				return _srcCid;
			}
			set {
				_srcCid = value;
			}
		}

		public string category {
			get {
				if (_category == null) {
                    // Needs a non-empty srcCid. "8" gives npc, "6" or "7" gives mounts, and
                    // anything else gives monster. Example: srcCid "71002" gives mounts.
                    if (srcCid.Substring(0, 1) == "8")
                        _category = "npc";
                    else if (srcCid.Substring(0, 1) == "6" || srcCid.Substring(0, 1) == "7")
                        _category = "mounts";
                    else
                        _category = "monster";
				}
				return _category;
			}
			set {
				_category = value;
			}
		}
		public bool isModel;

		public string nickname {
			get {
				return _nickname;
			}
			set {
				_nickname = value;
			}
		}

		public int sceneId;

		public string league_name;

		public string temId;

		public int psid;

		public int anger;

		public int space_id = -1;
	}
    /// <summary>
    /// 坐骑数据
    /// </summary>
    public class MountsData : ThingData
    {
        /// <summary>
        /// Mount records add a level and a speed that starts at 1.
        /// </summary>
        public int lvl;
        public float speed = 1;
    }
}
