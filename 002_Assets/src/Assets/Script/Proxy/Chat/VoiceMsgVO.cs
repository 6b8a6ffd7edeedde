/// <summary>
/// 语音消息 (私聊历史的请求也用它带对方id和时间)
/// </summary>
public class VoiceMsgVO
{
	public long voiceId;
	public byte[] vcontent;
	public int voiceLength;
	/// <summary>私聊对象</summary>
	public int roleID;
	/// <summary>历史消息的时间偏移</summary>
	public int timestamp;
}
