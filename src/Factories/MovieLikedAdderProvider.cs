using System.Linq;
using Common.Containers;
using Common.SharedObject.Cinemas;
using Common.SharedObject.Conversations;
using Unity;

namespace Common.Factories
{
    /// <summary>
    /// Gives the user's entry for a movie, adding a new one to the user when there is none.
    /// </summary>
    public class MovieLikedAdderProvider : IMovieLikedAdderProvider
    {
        // fields .............
        private readonly UserConversations _user;

        // Constructors........
        public MovieLikedAdderProvider(UserConversations user)
        {
            _user = user;
        }

        // methods.............
        public MovieLiked GetMovie(Cinema movie)
        {
            var movieLiked = _user.MoviesLiked.FirstOrDefault(a => a.Link == movie.GetLink());
            if (movieLiked != null) return movieLiked;

            movieLiked = UnityContainerCommon.GetContainer().Resolve<IMovieLikedFactory>().Create(movie);
            _user.MoviesLiked.Add(movieLiked);
            return movieLiked;
        }
    }
}
