using System.Collections.Generic;

namespace Common.SharedObject.Conversations
{
    /// <summary>
    /// Finds a user's note on a category of a movie.
    /// </summary>
    public class MovieItemLikedFinder : ItemLikedFinder
    {
        // Constructors........
        public MovieItemLikedFinder(string identifier) : base(identifier)
        {
        }

        public MovieItemLikedFinder(UserConversations user) : base(user)
        {
        }

        // methods.............
        protected override IEnumerable<ElementBaseLiked> GetNotes(MovieLiked movie) => movie.CategoryNotes;
    }
}
