// client/msg names msg.IObjectInPool as global::IObjectInPool
public interface IObjectInPool : msg.IObjectInPool { }
