/*
 * Keeps the UserConversations given to its constructor in a read-only field, behind
 * IMovieLikedUpdater, which has no members.
 */
using Common.SharedObject.Conversations;

namespace Common.Updaters.Movies
{
    public class MovieLikedUpdater : IMovieLikedUpdater
    {
        // fields .............
        private readonly UserConversations _user;

        // Constructors........
        public MovieLikedUpdater(UserConversations user)
        {
            _user = user;
        }
    }
}
