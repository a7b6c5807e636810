using System.Collections.Generic;
using System.Linq;
using Common.Containers;
using Common.Core.Searches.Classifiers;
using Common.SharedObject;
using Unity;

namespace Common.Core.Searches
{
    /// <summary>
    /// Searches one query among the given items: the exact names first, then the names that start
    /// with the query, then those that hold it.
    /// </summary>
    public class Searcher : ISearcher
    {
        // fields .............
        private readonly string _query;
        private readonly IEnumerable<ILevelItemSearchable> _items;

        // data members........
        private List<Data> _results = new List<Data>();

        // Constructors........
        public Searcher(string query, IEnumerable<ILevelItemSearchable> items)
        {
            _query = query;
            _items = items;
        }

        // methods.............
        public ISearcher Search()
        {
            var classifier = UnityContainerCommon.GetContainer().Resolve<ILevelItemSearchableClassifier>();
            var items = _items.ToList();
            _results = classifier.GetHighLevels(items, _query)
                .Concat(classifier.GetMiddleLevels(items, _query))
                .Concat(classifier.GetLowLevels(items, _query))
                .Cast<Data>().ToList();
            return this;
        }

        public List<Data> GetResults() => _results;
    }
}
