namespace Common.Core.Searches
{
    /// <summary>
    /// Gives searchers over the stored persons.
    /// </summary>
    public class PersonsSearcherFactory : ISearcherFactory
    {
        // methods.............
        public ISearcher CreateSearcher(string query) => new PersonsSearcher(query);
    }
}
