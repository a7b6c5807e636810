/*
 * Declares IMovieLikedUpdater, an interface with no members, implemented by MovieLikedUpdater.
 */
namespace Common.Updaters.Movies
{
    public interface IMovieLikedUpdater
    {
    }
}
