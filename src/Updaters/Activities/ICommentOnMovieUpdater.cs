/*
 * Declares ICommentOnMovieUpdater, an interface with no members, implemented by
 * CommentOnMovieUpdater.
 */
namespace Common.Updaters.Activities
{
    public interface ICommentOnMovieUpdater
    {
    }
}
