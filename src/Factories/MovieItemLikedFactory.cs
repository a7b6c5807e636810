/*
 * An empty class implementing the empty interface of the same name.
 */
namespace Common.Factories
{
    public class MovieItemLikedFactory : IMovieItemLikedFactory
    {
    }
}
