using System.Collections.Generic;

namespace Common.SharedObject.Conversations
{
    /// <summary>
    /// Finds a user's note on an actor of a movie.
    /// </summary>
    public class RoleLikedFinder : ItemLikedFinder
    {
        // Constructors........
        public RoleLikedFinder(string identifier) : base(identifier)
        {
        }

        public RoleLikedFinder(UserConversations user) : base(user)
        {
        }

        // methods.............
        protected override IEnumerable<ElementBaseLiked> GetNotes(MovieLiked movie) => movie.RoleNotes;
    }
}
