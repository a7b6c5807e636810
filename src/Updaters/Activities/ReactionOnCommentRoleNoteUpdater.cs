/*
 * Keeps the UserConversations given to its constructor in a read-only field, behind
 * IReactionOnCommentRoleNoteUpdater, an interface that has no members.
 */
using Common.SharedObject.Conversations;

namespace Common.Updaters.Activities
{
    public class ReactionOnCommentRoleNoteUpdater : IReactionOnCommentRoleNoteUpdater
    {
        // fields .............
        private readonly UserConversations _user;

        // Constructors........
        public ReactionOnCommentRoleNoteUpdater(UserConversations user)
        {
            _user = user;
        }
    }
}
