/*
 * Declares ICommentOnRoleNoteUpdater, an interface with no members, implemented by
 * CommentOnRoleNoteUpdater.
 */
namespace Common.Updaters.Activities
{
    public interface ICommentOnRoleNoteUpdater
    {
    }
}
