using Common.SharedObject.Cinemas;
using Common.SharedObject.Conversations;

namespace Common.Factories
{
    public class MovieLikedFactory : IMovieLikedFactory
    {
        // methods.............
        /// <summary>
        /// A new entry, with no notes yet, for the movie's link.
        /// </summary>
        public MovieLiked Create(Cinema movie) => new MovieLiked { Link = movie.GetLink() };
    }
}
