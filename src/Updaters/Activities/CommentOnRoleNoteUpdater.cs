/*
 * Keeps the UserConversations given to its constructor in a read-only field, behind
 * ICommentOnRoleNoteUpdater, which has no members.
 */
using Common.SharedObject.Conversations;

namespace Common.Updaters.Activities
{
    public class CommentOnRoleNoteUpdater : ICommentOnRoleNoteUpdater
    {
        // fields .............
        private readonly UserConversations _user;

        // Constructors........
        public CommentOnRoleNoteUpdater(UserConversations user)
        {
            _user = user;
        }
    }
}
