/*
 * Declares SeriesLiker, a class with no members that implements IEntityLiker.
 */
using Common.Updaters.Likers;

namespace Common.Updaters.Series
{
    public class SeriesLiker : IEntityLiker
    {
    }
}
