/*
 * Runs a search and returns a searcher whose GetResults yields the data list.
 */
using Common.SharedObject;
using System.Collections.Generic;

namespace Common.Core.Searches
{
    public interface ISearcher
    {
        ISearcher Search();
        List<Data> GetResults();
    }
}
