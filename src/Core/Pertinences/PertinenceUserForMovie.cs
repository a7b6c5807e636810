using System.Linq;
using Common.Containers;
using Common.Providers.Movies;
using Common.SharedObject.Cinemas;
using Common.SharedObject.Conversations;
using Unity;

namespace Common.Core.Pertinences
{
    /// <summary>
    /// Scores a movie for a user: one point for each category and each actor that the movie shares
    /// with another movie the user noted.
    /// </summary>
    public class PertinenceUserForMovie : IPertinenceUserForMovie
    {
        // methods.............
        public int GetPertinence(UserConversations user, Cinema movie)
        {
            var links = user.MoviesLiked.Select(a => a.Link).Where(a => a != movie.GetLink()).ToList();
            var actorIds = movie.Actors.Select(a => a.Id).ToList();
            return UnityContainerCommon.GetContainer().Resolve<IMoviesProvider>().GetMovies(links)
                .Sum(a => a.Categories.Count(movie.Categories.Contains) + a.Actors.Count(p => actorIds.Contains(p.Id)));
        }
    }
}
