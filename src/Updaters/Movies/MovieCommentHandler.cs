/*
 * Declares MovieCommentHandler, a class with no members that implements IEntityCommentHandler.
 */
using Common.Updaters.Comments;

namespace Common.Updaters.Movies
{
    public class MovieCommentHandler : IEntityCommentHandler
    {
    }
}
