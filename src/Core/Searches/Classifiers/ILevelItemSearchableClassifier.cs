/*
 * Splits searchable items for a query into high, middle and low level lists, with each level
 * returned by its own call.
 */
using System.Collections.Generic;

namespace Common.Core.Searches.Classifiers
{
    public interface ILevelItemSearchableClassifier
    {
        List<ILevelItemSearchable> GetHighLevels(List<ILevelItemSearchable> items, string query);
        List<ILevelItemSearchable> GetMiddleLevels(List<ILevelItemSearchable> items, string query);
        List<ILevelItemSearchable> GetLowLevels(List<ILevelItemSearchable> items, string query);
    }
}
