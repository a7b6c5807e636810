using Common.Datas.CollectionFactories;
using Common.SharedObject.Cinemas;

namespace Common.Core.Searches
{
    /// <summary>
    /// Searches the stored movies.
    /// </summary>
    public class MoviesSearcherFactory : ISearcherFactory
    {
        // methods.............
        public ISearcher CreateSearcher(string query) =>
            new Searcher(query, CollectionFactory.GetCollection<Cinema>().FindAll());
    }
}
