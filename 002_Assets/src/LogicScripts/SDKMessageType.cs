/// <summary>
/// Eight members, implicitly numbered 0 to 7 in declaration order.
/// </summary>
public enum SDKMessageType {
        ON_NOTIFICATION,
        ON_CHANGE_NET_STATE,
        ON_LOGIN,
        ON_GET_PHONE_INFO,
        ON_LOGOUT,
		ON_CLICK_RETRY,
		ON_CHANGE_USER,
		ON_MEMORY_WARNING
    }
