/*
 * Declares a reset contract for objects that a pool hands out.
 */
namespace msg
{
    public interface IObjectInPool
    {
        void reset();
    }
}
