/*
 * An item data object that implements IToolVO, mostly through plain get and set properties. Only
 * bind is derived: it is read from a fixed position in id the first time it is needed and then
 * cached. toString builds a debug summary and SetEquipInfo is an empty virtual hook.
 */
using UnityEngine;

public class ToolBaseVO : IToolVO {
	protected string _id;
	protected string _uuid;
	protected string _url = null;
	protected string _tooltip = null;
	protected long _counts = 1;
	protected int _index = 0;
	protected int _packType = 0;
	protected int _star = 0;
	/// <summary>
	/// The value -1 means bind has not yet been read from id.
	/// </summary>
	private int _bind = -1;
    private long _limitTime = 0;
    private bool isAppearance = false;//是时装
    private bool isTimeoutAppearance = false;//是否过期

    /// <summary>
    /// 是否显示时装
    /// </summary>
    public bool isSppearance
    {
        get { return this.isAppearance; }
        set { this.isAppearance = value; }
    }

    /// <summary>
    /// 是否显示时装过期状态
    /// </summary>
    public bool isSppearancetext
    {
        get { return this.isTimeoutAppearance; }
        set { this.isTimeoutAppearance = value; }
    }

    public ToolBaseVO() {
		
	}

	public string id {
		get {
			return _id;
		}
		set {
			_id = value;
		}
	}

	public string uuid {
		get {
			return _uuid;
		}
		set {
			_uuid = value;
		}
	}

	public int index {
		get {
			return _index;
		}
		set {
			_index = value;
		}
	}

	public int packType {
		get {
			return _packType;
		}
		set {
			_packType = value;
		}
	}

	public long counts {
		get {
			return _counts;
		}
		set {
			_counts = value;
		}
	}

	public string tooltip {
		get {
			return _tooltip;
		}
		set {
			_tooltip = value;
		}
	}

	public string url {
		get {
			return _url;
		}
		set {
			_url = value;
		}
	}

	public int bind {
		get {
			if (_bind == -1) {
				// An id of 12 characters or fewer gives 0 without caching. For a longer id, the
				// ninth character is parsed as a digit, so a 3 there gives 3. A non-digit makes
				// int.Parse throw.
				if (id.Length <= 12) {
					return 0;
				}
				_bind = int.Parse(id.Substring(8, 1));
			}
			return _bind;
		}
		set {
			_bind = value;
		}
	}

	public int star {
		get {
			return _star;
		}
		set {
			_star = value;
		}
	}

	public string toString () {
		// Reading bind here can trigger the parse from id.
		return "["+
			"_packType:" + _packType + "," + 
			"index:" + index + "," + 
			"id:" + id + "," + 
			"count:" + counts + "," +
			"url:" + url + "," + 
			"tooltip:" + tooltip + 
			"bind:" + bind +
			"]";
	}

    /// <summary>
    /// 获取限时道具倒计时
    /// </summary>
    public long limitTime
    {
        get
        {
            return _limitTime;
        }
        set
        {
            _limitTime = value;
        }
    }

    public virtual void SetEquipInfo(msg.IMsg iMsg)
    {

    }
}
