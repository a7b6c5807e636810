using System.Collections.Generic;
using Common.Core.Activities.Models;
using Common.Datas.CollectionFactories.Activities;
using NLog;

namespace Common.Core.Activities
{
    /// <summary>
    /// The part of a user's feed about one movie.
    /// </summary>
    public class MovieCommentActivitiesBuilder : ActivitiesResponsesBuilder, IMovieCommentActivitiesBuilder
    {
        // Constructors........
        public MovieCommentActivitiesBuilder(ILogger logger) : base(logger)
        {
        }

        // methods.............
        public List<ActivityResponse> GetActivities(string userid, string movieId, int start, int offset) =>
            GetResponses(userid, a => (a as IActivityMovie)?.MovieId == movieId, start, offset);
    }
}
