/*
 * Lists three liker kinds: Movie, Person and Series, in that order.
 */
namespace Common.Updaters.Likers
{
    public enum EntityLikerType
    {
        Movie,
        Person,
        Series
    }
}
