/*
 * Returns a page of activity responses for a user, bounded by start and offset arguments.
 */
using Common.Core.Activities.Models;
using System.Collections.Generic;

namespace Common.Core.Activities
{
    public interface IAllActivitiesBuilder
    {
        List<ActivityResponse> GetActivityDatas(string userid,
                                   int start,
                                   int offset);
    }
}
