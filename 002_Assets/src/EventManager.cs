/// <summary>
/// Lazily created single shared EventDispatcher, made on the first GetInstance call and reused
/// after that.
/// </summary>
public class EventManager : EventDispatcher
{
    private static EventManager instance;

    public static EventManager GetInstance()
    {
        if (instance == null)
            instance = new EventManager();
        return instance;
    }
}
