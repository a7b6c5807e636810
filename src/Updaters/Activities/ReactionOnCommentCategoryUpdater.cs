/*
 * Keeps the UserConversations given to its constructor in a read-only field, behind
 * IReactionOnCommentCategoryUpdater, an interface that has no members.
 */
using Common.SharedObject.Conversations;

namespace Common.Updaters.Activities
{
    public class ReactionOnCommentCategoryUpdater : IReactionOnCommentCategoryUpdater
    {
        // fields .............
        private readonly UserConversations _user;

        // Constructors........
        public ReactionOnCommentCategoryUpdater(UserConversations user)
        {
            _user = user;
        }
    }
}
