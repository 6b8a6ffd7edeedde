/// <summary>
/// 屏蔽字的种类 (FilterText.IsInvalid 的 kind: 1 敏感, 2 垃圾, 3 全部)
/// </summary>
public enum FilterType
{
    trash = 2,
}
