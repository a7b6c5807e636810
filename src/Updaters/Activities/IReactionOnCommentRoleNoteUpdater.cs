/*
 * Declares IReactionOnCommentRoleNoteUpdater, an interface with no members, implemented by
 * ReactionOnCommentRoleNoteUpdater.
 */
namespace Common.Updaters.Activities
{
    public interface IReactionOnCommentRoleNoteUpdater
    {
    }
}
