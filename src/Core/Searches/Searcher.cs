using System.Collections.Generic;
using System.Linq;
using Common.Containers;
using Common.Core.Searches.Classifiers;
using Common.SharedObject;
using Unity;

namespace Common.Core.Searches
{
    /// <summary>
    /// Searches one query among the items the subclass loads: the exact names first, then the
    /// names that start with the query, then those that hold it.
    /// </summary>
    public abstract class Searcher : ISearcher
    {
        // fields .............
        private readonly string _query;

        // data members........
        private List<Data> _results = new List<Data>();

        // Constructors........
        protected Searcher(string query)
        {
            _query = query;
        }

        // methods.............
        public ISearcher Search()
        {
            var classifier = UnityContainerCommon.GetContainer().Resolve<ILevelItemSearchableClassifier>();
            var items = GetItems().ToList();
            _results = classifier.GetHighLevels(items, _query)
                .Concat(classifier.GetMiddleLevels(items, _query))
                .Concat(classifier.GetLowLevels(items, _query))
                .Cast<Data>().ToList();
            return this;
        }

        public List<Data> GetResults() => _results;

        protected abstract IEnumerable<ILevelItemSearchable> GetItems();
    }
}
