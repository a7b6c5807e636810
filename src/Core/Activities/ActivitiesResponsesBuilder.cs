using System;
using System.Collections.Generic;
using System.Linq;
using Common.Containers;
using Common.Core.Activities.Models;
using Common.Datas.CollectionFactories;
using Common.Datas.CollectionFactories.Activities;
using NLog;
using Unity;
using Unity.Resolution;

namespace Common.Core.Activities
{
    /// <summary>
    /// Turns a page of a user's stored activities into feed responses: the bulk loaders are filled
    /// once for the page, then one response builder runs per activity.
    /// </summary>
    public abstract class ActivitiesResponsesBuilder
    {
        // fields .............
        private readonly ILogger _logger;

        // Constructors........
        protected ActivitiesResponsesBuilder(ILogger logger)
        {
            _logger = logger;
        }

        // methods.............
        /// <summary>
        /// The user's activities that pass the filter, newest first; start are skipped and offset
        /// are kept. An activity whose builder returns null or throws is left out.
        /// </summary>
        protected List<ActivityResponse> GetResponses(string userid, Func<ActivityData, bool> filter, int start, int offset)
        {
            var activities = CollectionFactory.GetCollection<ActivityData>().Find(a => a.UserId == userid)
                .Where(filter).OrderByDescending(a => a.Date).Skip(start).Take(offset).ToList();
            var container = UnityContainerCommon.GetContainer();

            // Each loader is filled with the ids of the extractor of the same name.
            ICollection<IActivitiesBulkLoader> loaders = Enum.GetNames(typeof(ActivityEntityType))
                .Select(name => container.Resolve<IActivitiesBulkLoader>(name)
                    .Load(container.Resolve<IActivitiesEntityIdsExtractor>(name).GetEntityIds(activities)))
                .ToList();

            var responses = new List<ActivityResponse>();
            foreach (var activity in activities)
            {
                try
                {
                    var builder = container.Resolve<IActivityResponseBuilder>(activity.Type.ToString(),
                        new ParameterOverride("activity", activity), new ParameterOverride("loaders", loaders));
                    var response = builder.CreateActivityResponse();
                    if (response != null) responses.Add(response);
                }
                catch (Exception e)
                {
                    _logger.Error(e, $"activity {activity.Id} of user {userid} is left out of the feed");
                }
            }
            return responses;
        }
    }
}
