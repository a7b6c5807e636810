using System.Collections.Generic;
using System.Linq;
using Common.Datas.CollectionFactories.Activities;

namespace Common.Core.Activities
{
    /// <summary>
    /// Collects the ids of the movies the activities are about.
    /// </summary>
    public class ActivitiesMovieIdsExtractor : IActivitiesEntityIdsExtractor
    {
        // methods.............
        public IEnumerable<string> GetEntityIds(IEnumerable<ActivityData> data) => data.OfType<IActivityMovie>().Select(a => a.MovieId);
    }
}
