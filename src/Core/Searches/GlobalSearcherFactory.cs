namespace Common.Core.Searches
{
    /// <summary>
    /// Gives searchers over the stored movies and persons.
    /// </summary>
    public class GlobalSearcherFactory : ISearcherFactory
    {
        // methods.............
        public ISearcher CreateSearcher(string query) => new GlobalSearcher(query);
    }
}
