using System.Collections.Generic;
using Common.Core.Searches.Classifiers;
using Common.Datas.CollectionFactories;
using Common.SharedObject.Persons;

namespace Common.Core.Searches
{
    /// <summary>
    /// Searches the stored persons.
    /// </summary>
    public class PersonsSearcher : Searcher
    {
        // Constructors........
        public PersonsSearcher(string query) : base(query)
        {
        }

        // methods.............
        protected override IEnumerable<ILevelItemSearchable> GetItems() =>
            CollectionFactory.GetCollection<Person>().FindAll();
    }
}
