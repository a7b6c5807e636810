using Common.SharedObject.Cinemas;

namespace Common.Core.Activities
{
    /// <summary>
    /// Keeps only the movie's id, title and url for activity responses.
    /// </summary>
    public class MovieDataReducer : IMovieDataReducer
    {
        // methods.............
        public Cinema GetMovie(Cinema movie) => new Cinema { Id = movie.Id, Title = movie.Title, Url = movie.Url };
    }
}
