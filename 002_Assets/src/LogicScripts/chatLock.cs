/// <summary>
/// Explicit values: Lock is 0 and the default, unLock is 1.
/// </summary>
public enum chatLock
    {
        Lock=0,
        unLock=1,
    }
