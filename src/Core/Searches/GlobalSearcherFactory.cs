using System.Linq;
using Common.Core.Searches.Classifiers;
using Common.Datas.CollectionFactories;
using Common.SharedObject.Cinemas;
using Common.SharedObject.Persons;

namespace Common.Core.Searches
{
    /// <summary>
    /// Searches the stored movies and persons.
    /// </summary>
    public class GlobalSearcherFactory : ISearcherFactory
    {
        // methods.............
        public ISearcher CreateSearcher(string query) =>
            new Searcher(query, CollectionFactory.GetCollection<Cinema>().FindAll().Cast<ILevelItemSearchable>()
                .Concat(CollectionFactory.GetCollection<Person>().FindAll()));
    }
}
