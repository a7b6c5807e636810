using System;
using System.Collections.Generic;
using System.Linq;

namespace Common.Core.Searches.Classifiers
{
    /// <summary>
    /// Levels ignore case: high when the name is the query, middle when it starts with it, low
    /// when it holds it further on. An item that does not hold the query is in no level.
    /// </summary>
    public class LevelItemSearchableClassifier : ILevelItemSearchableClassifier
    {
        // methods.............
        public List<ILevelItemSearchable> GetHighLevels(List<ILevelItemSearchable> items, string query) =>
            items.Where(a => string.Equals(a.GetSearchableName(), query, StringComparison.OrdinalIgnoreCase)).ToList();

        public List<ILevelItemSearchable> GetMiddleLevels(List<ILevelItemSearchable> items, string query) =>
            items.Where(a => IndexOf(a, query) == 0 && a.GetSearchableName().Length != query.Length).ToList();

        public List<ILevelItemSearchable> GetLowLevels(List<ILevelItemSearchable> items, string query) =>
            items.Where(a => IndexOf(a, query) > 0).ToList();

        private static int IndexOf(ILevelItemSearchable item, string query) =>
            item.GetSearchableName()?.IndexOf(query, StringComparison.OrdinalIgnoreCase) ?? -1;
    }
}
