using System.Collections.Generic;
using Common.Core.Activities.Models;
using NLog;

namespace Common.Core.Activities
{
    /// <summary>
    /// A user's whole feed.
    /// </summary>
    public class AllActivitiesBuilder : ActivitiesResponsesBuilder, IAllActivitiesBuilder
    {
        // Constructors........
        public AllActivitiesBuilder(ILogger logger) : base(logger)
        {
        }

        // methods.............
        public List<ActivityResponse> GetActivityDatas(string userid, int start, int offset) =>
            GetResponses(userid, a => true, start, offset);
    }
}
