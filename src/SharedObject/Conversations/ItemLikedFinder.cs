using System;
using System.Collections.Generic;
using System.Linq;
using Common.Containers;
using Common.Providers.Users;
using Unity;

namespace Common.SharedObject.Conversations
{
    /// <summary>
    /// Finds one of a user's notes on a movie; the subclass says which notes of the movie.
    /// </summary>
    public abstract class ItemLikedFinder : IItemLikedFinder
    {
        // fields .............
        private readonly UserConversations _user;

        // Constructors........
        /// <summary>
        /// Loads the user with that identifier.
        /// </summary>
        protected ItemLikedFinder(string identifier)
            : this(UnityContainerCommon.GetContainer().Resolve<IUserProvider>().GetUsers(new[] { identifier }).FirstOrDefault())
        {
        }

        protected ItemLikedFinder(UserConversations user)
        {
            _user = user;
        }

        // methods.............
        public ElementBaseLiked Find(string link, Guid id) =>
            _user?.MoviesLiked.Where(a => a.Link == link).SelectMany(GetNotes).FirstOrDefault(a => a.Id == id);

        protected abstract IEnumerable<ElementBaseLiked> GetNotes(MovieLiked movie);
    }
}
