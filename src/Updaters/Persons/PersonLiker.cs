/*
 * Declares PersonLiker, a class with no members that implements IEntityLiker.
 */
using Common.Updaters.Likers;

namespace Common.Updaters.Persons
{
    public class PersonLiker : IEntityLiker
    {
    }
}
