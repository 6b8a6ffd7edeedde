/// <summary>
/// Empty class: it declares no fields or methods.
/// </summary>
public class ChatInfoUtil
{

}
