/*
 * Pulls the entity IDs of one kind out of a sequence of activity records.
 */
using Common.Datas.CollectionFactories.Activities;
using System.Collections.Generic;

namespace Common.Core.Activities
{
    public interface IActivitiesEntityIdsExtractor
    {
        IEnumerable<string> GetEntityIds(IEnumerable<ActivityData> data);
    }
}
