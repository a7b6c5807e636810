/*
 * Returns a page of activity responses for one user and one movie, bounded by start and offset
 * arguments.
 */
using Common.Core.Activities.Models;
using System.Collections.Generic;

namespace Common.Core.Activities
{
    public interface IMovieCommentActivitiesBuilder
    {
        List<ActivityResponse> GetActivities(string userid,
                               string movieId,
                               int start,
                               int offset);
    }
}
