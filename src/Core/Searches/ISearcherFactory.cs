/*
 * Creates a searcher for a query; factories are keyed by SearcherType names.
 */
namespace Common.Core.Searches
{
    public interface ISearcherFactory
    {
        ISearcher CreateSearcher(string query);
    }
}
