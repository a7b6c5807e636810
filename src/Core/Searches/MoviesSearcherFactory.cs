namespace Common.Core.Searches
{
    /// <summary>
    /// Gives searchers over the stored movies.
    /// </summary>
    public class MoviesSearcherFactory : ISearcherFactory
    {
        // methods.............
        public ISearcher CreateSearcher(string query) => new MoviesSearcher(query);
    }
}
