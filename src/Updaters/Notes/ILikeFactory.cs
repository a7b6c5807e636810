/*
 * Declares ILikeFactory, an interface with no members, which LikeFactory implements.
 */
namespace Common.Updaters.Notes
{
    public interface ILikeFactory
    {
    }
}
