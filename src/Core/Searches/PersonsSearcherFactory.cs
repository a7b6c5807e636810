using Common.Datas.CollectionFactories;
using Common.SharedObject.Persons;

namespace Common.Core.Searches
{
    /// <summary>
    /// Searches the stored persons.
    /// </summary>
    public class PersonsSearcherFactory : ISearcherFactory
    {
        // methods.............
        public ISearcher CreateSearcher(string query) =>
            new Searcher(query, CollectionFactory.GetCollection<Person>().FindAll());
    }
}
