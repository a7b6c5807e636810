/*
 * Keeps the UserConversations given to its constructor in a read-only field, behind
 * ICommentOnMovieUpdater, which has no members.
 */
using Common.SharedObject.Conversations;

namespace Common.Updaters.Activities
{
    public class CommentOnMovieUpdater : ICommentOnMovieUpdater
    {
        // fields .............
        private readonly UserConversations _user;

        // Constructors........
        public CommentOnMovieUpdater(UserConversations user)
        {
            _user = user;
        }
    }
}
