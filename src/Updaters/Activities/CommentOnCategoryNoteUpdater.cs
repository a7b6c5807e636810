/*
 * Keeps the UserConversations given to its constructor in a read-only field, behind
 * ICommentOnCategoryNoteUpdater, which has no members.
 */
using Common.SharedObject.Conversations;

namespace Common.Updaters.Activities
{
    public class CommentOnCategoryNoteUpdater : ICommentOnCategoryNoteUpdater
    {
        // fields .............
        private readonly UserConversations _user;

        // Constructors........
        public CommentOnCategoryNoteUpdater(UserConversations user)
        {
            _user = user;
        }
    }
}
