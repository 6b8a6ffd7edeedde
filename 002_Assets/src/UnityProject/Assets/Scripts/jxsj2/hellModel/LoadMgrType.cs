/// <summary>
/// LoadManager 的 handlerType (默认 2)
/// </summary>
public enum LoadMgrType
{
    FREE = 2,
}
