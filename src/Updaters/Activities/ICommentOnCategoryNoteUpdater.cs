/*
 * Declares ICommentOnCategoryNoteUpdater, an interface with no members, implemented by
 * CommentOnCategoryNoteUpdater.
 */
namespace Common.Updaters.Activities
{
    public interface ICommentOnCategoryNoteUpdater
    {
    }
}
