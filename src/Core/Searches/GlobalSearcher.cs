using System.Collections.Generic;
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
    public class GlobalSearcher : Searcher
    {
        // Constructors........
        public GlobalSearcher(string query) : base(query)
        {
        }

        // methods.............
        protected override IEnumerable<ILevelItemSearchable> GetItems() =>
            CollectionFactory.GetCollection<Cinema>().FindAll().Cast<ILevelItemSearchable>()
                .Concat(CollectionFactory.GetCollection<Person>().FindAll());
    }
}
