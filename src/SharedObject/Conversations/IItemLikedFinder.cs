using System;

namespace Common.SharedObject.Conversations
{
    public interface IItemLikedFinder
    {
        /// <summary>
        /// The note with the id among the user's notes on the movie at the link, else null.
        /// </summary>
        ElementBaseLiked Find(string link, Guid id);
    }
}
