/*
 * Declares IEntityLiker, an interface with no members, implemented by three liker classes.
 */
namespace Common.Updaters.Likers
{
    public interface IEntityLiker
    {
    }
}
