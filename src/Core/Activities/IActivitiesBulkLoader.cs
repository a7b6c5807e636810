/*
 * Loads activity entities in bulk by ID, then serves each loaded item by its ID; Load returns a
 * loader, so calls can chain.
 */
using System.Collections.Generic;

namespace Common.Core.Activities
{
    public interface IActivitiesBulkLoader
    {
        ActivityEntityType Type { get; }
        IActivitiesBulkLoader Load(IEnumerable<string> entityIds);
        IActivityEntityItem GetEntityItem(string entityId);
    }
}
