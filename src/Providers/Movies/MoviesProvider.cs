using System.Collections.Generic;
using System.Linq;
using Common.Datas.CollectionFactories;
using Common.SharedObject.Cinemas;
using LiteDB;

namespace Common.Providers.Movies
{
    /// <summary>
    /// Reads the movies of the Cinema collection. In the paged calls start is how many movies are
    /// skipped and offset how many are returned.
    /// </summary>
    public class MoviesProvider : IMoviesProvider
    {
        // properties..........
        private static ILiteCollection<Cinema> Movies => CollectionFactory.GetCollection<Cinema>();

        // methods.............
        public Cinema GetMovie(string url) => Movies.FindOne(a => a.Url == url);

        public Cinema GetMovieById(string id) => Movies.FindById(id);

        public List<Cinema> GetMovies(List<string> urls) => Movies.Find(a => urls.Contains(a.Url)).ToList();

        public List<Cinema> GetMoviesByIds(IEnumerable<string> ids)
        {
            var list = ids.ToList();
            return Movies.Find(a => list.Contains(a.Id)).ToList();
        }

        /// <summary>
        /// A movie matches when it holds any one of the tags.
        /// </summary>
        public List<Cinema> GetMoviesByTags(List<string> tags, int start, int offset) =>
            Movies.Find(AnyOf("Tags", tags), start, offset).ToList();

        /// <summary>
        /// A movie matches when it holds any one of the categories.
        /// </summary>
        public List<Cinema> GetMoviesByCategories(List<string> categories, int start, int offset) =>
            Movies.Find(AnyOf("Categories", categories), start, offset).ToList();

        /// <summary>
        /// True for a movie whose list field holds one of the values, given as a parameter.
        /// </summary>
        private static BsonExpression AnyOf(string field, IEnumerable<string> values) =>
            BsonExpression.Create($"$.{field}[*] ANY IN @0", new BsonArray(values.Select(a => new BsonValue(a))));
    }
}
