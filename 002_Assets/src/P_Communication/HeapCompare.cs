/// <summary>
/// Heap 的比较: 小于 0 时 a 先出
/// </summary>
public delegate int HeapCompare(object a, object b);
