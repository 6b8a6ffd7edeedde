/*
 * pop builds a new T whenever default(T) is null; push only calls reset and keeps nothing.
 */
namespace msg
{
	public class ObjectPool<T>: IPool
		where T: IObjectInPool, new ()
	{
		public object pop()
		{
			T obj = default (T);
			if (obj != null) {
				obj = default (T);
			} else {
				obj = new T ();
			}
			return obj;
		}

		public void push(T obj)
		{
			if (obj != null) {
				obj.reset();
			}
		}
	}
}
