/*
 * Declares a pool whose pop hands back an untyped object.
 */
namespace msg
{
    public interface IPool
    {
        object pop();
    }
}
