/// <summary>
/// Holds outgoing chat fields that ChatProxy copies into send requests.
/// </summary>
public class ChatSendVO
{
	public int channel = 0;
	public long roleid;
	public int chatType;
	public int voiceLen = 0;
	public string wcontent;
	public byte[] vcontent = null;
}
