/// <summary>
/// 资源的类型: LoadManager 的 handlerType (同 LoadPriority)
/// </summary>
public class enResType
{
	public const int UIAtlas = 2;	//图集
}
