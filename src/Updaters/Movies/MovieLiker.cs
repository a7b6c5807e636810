/*
 * Declares MovieLiker, a class with no members that implements IEntityLiker.
 */
using Common.Updaters.Likers;

namespace Common.Updaters.Movies
{
    public class MovieLiker : IEntityLiker
    {
    }
}
