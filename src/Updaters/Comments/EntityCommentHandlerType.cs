/*
 * Lists three comment handler kinds: Movie, Person and Series, in that order.
 */
namespace Common.Updaters.Comments
{
    public enum EntityCommentHandlerType
    {
        Movie,
        Person,
        Series
    }
}
