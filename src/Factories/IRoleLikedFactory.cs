/*
 * An interface with no members, implemented by an empty class.
 */
namespace Common.Factories
{
    public interface IRoleLikedFactory
    {
    }
}
