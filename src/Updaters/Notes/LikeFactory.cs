/*
 * Declares LikeFactory, a class with no members that implements ILikeFactory.
 */
namespace Common.Updaters.Notes
{
    public class LikeFactory : ILikeFactory
    {
    }
}
