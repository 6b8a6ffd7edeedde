/// <summary>
/// LoadManager.LoadModuleResource 的 handlerType (默认 2)
/// </summary>
public class LoadModuleHandlerType
{
    public const int EVERY_REQUEST = 2;	//每个请求都回调
}
