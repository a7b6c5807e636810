/*
 * Builds the response for a comment left directly on a movie. It reads the movie and the
 * commentator from the preloaded loaders and finds the comment among the movie's own comments. It
 * returns all three, with the movie and the commentator passed through the reducers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common.Core.Activities.Models;
using Common.Datas.CollectionFactories.Activities;
using Common.SharedObject.Cinemas;
using Common.SharedObject.Conversations;
using NLog;

namespace Common.Core.Activities
{
    public class CommentOnMovieResponseBuilder : ActivityResponseBuilder
    {
        // Constants.............
        // fields .............
        // data members........
        // Constructors........
        public CommentOnMovieResponseBuilder(ILogger logger, ActivityData activity, ICollection<IActivitiesBulkLoader> loaders)
            : base(logger, activity, loaders)
        {
        }

        // properties..........
        // methods.............
        public override ActivityResponse CreateActivityResponse()
        {
            CheckArgumentNullException();

            // get localActivity and bulkloaders
            var localActivity = ActivityData as CommentOnMovieData;
            // Only CommentOnMovieData is accepted, and the cast fails fast before any loader is
            // queried.
            if (localActivity == null) throw new InvalidCastException(nameof(ActivityData));
            var movieLoader = GetMovieLoader();
            var userLoader = GetUserLoader();

            // obtain entities and verify
            var movie = movieLoader.GetEntityItem(localActivity.MovieId) as Cinema;
            // A missing movie or commentator is treated as an error and throws, unlike a missing
            // comment.
            if (movie == null) throw new Exception($"movie with {localActivity.MovieId} does longer exist");

            var user = userLoader.GetEntityItem(localActivity.CommentatorId) as UserConversations;
            if (user == null) throw new Exception($"user with {localActivity.CommentatorId} does longer exist");

            // No finder is needed here because the comment is searched in the loaded movie's
            // Comments. An unmatched CommentId logs an error and gives a null response instead of
            // an exception.
            var comment = movie.Comments.FirstOrDefault(a => a.Id == localActivity.CommentId);
            if (comment == null)
            {
                Logger.Error($"activity with {localActivity.CommentId} but related comment does longer exist");
                return null;
            }

            // build response
            var response = new CommentOnMovieResponse
            {
                Movie = MovieDataReducer.GetMovie(movie),
                Commentator = UserDataReducer.GetUser(user),
                Comment = comment
            };

            return response;
        }
    }
}
