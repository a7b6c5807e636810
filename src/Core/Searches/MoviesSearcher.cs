using System.Collections.Generic;
using Common.Core.Searches.Classifiers;
using Common.Datas.CollectionFactories;
using Common.SharedObject.Cinemas;

namespace Common.Core.Searches
{
    /// <summary>
    /// Searches the stored movies.
    /// </summary>
    public class MoviesSearcher : Searcher
    {
        // Constructors........
        public MoviesSearcher(string query) : base(query)
        {
        }

        // methods.............
        protected override IEnumerable<ILevelItemSearchable> GetItems() =>
            CollectionFactory.GetCollection<Cinema>().FindAll();
    }
}
