/*
 * Looks up one movie by URL or ID, several by URL or ID lists, and pages movies by tags or
 * categories with start and offset.
 */
using Common.SharedObject.Cinemas;
using System.Collections.Generic;

namespace Common.Providers.Movies
{
    public interface IMoviesProvider
    {
        Cinema GetMovie(string url);
        Cinema GetMovieById(string id);
        List<Cinema> GetMovies(List<string> urls);
        List<Cinema> GetMoviesByIds(IEnumerable<string> ids);
        List<Cinema> GetMoviesByTags(List<string> tags, int start, int offset);
        List<Cinema> GetMoviesByCategories(List<string> categories, int start, int offset);

    }
}
