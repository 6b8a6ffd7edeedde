/// <summary>
/// ADD 0, UPDATE 1, DEL 2, UPDATE_ALL 3, in declaration order.
/// </summary>
public enum TaskUpdateType{
ADD,
UPDATE,
DEL,
UPDATE_ALL
}
