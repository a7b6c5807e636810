/*
 * Builds the response for a reaction to a comment left directly on a movie. The parent comment is
 * taken from the loaded movie's comments and the reaction from that comment's own comments, so no
 * finder is involved. The two users come from the user loader.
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
    public class ReactionOnCommentMovieResponseBuilder : ActivityResponseBuilder
    {
        // Constants.............
        // fields .............
        // data members........
        // Constructors........

        public ReactionOnCommentMovieResponseBuilder(ILogger logger, ActivityData activity, ICollection<IActivitiesBulkLoader> loaders)
            : base(logger, activity, loaders)
        {
        }

        // properties..........
        // methods.............
        public override ActivityResponse CreateActivityResponse()
        {
            CheckArgumentNullException();

            // get localActivity and bulkloaders
            var localActivity = ActivityData as ReactionOnCommentMovieData;
            // Only ReactionOnCommentMovieData is accepted; any other record fails the cast and
            // throws.
            if (localActivity == null) throw new InvalidCastException(nameof(ActivityData));
            var movieLoader = GetMovieLoader();
            var userLoader = GetUserLoader();

            // obtain entities and verify
            var movie = movieLoader.GetEntityItem(localActivity.MovieId) as Cinema;
            if (movie == null) throw new Exception($"movie with {localActivity.MovieId} does longer exist");

            // A missing parent comment or reaction is a soft failure that logs and returns null,
            // while a missing movie or user throws.
            var comment = movie.Comments.FirstOrDefault(a => a.Id == localActivity.CommentParentId);
            if (comment == null)
            {
                Logger.Error($"activity with {localActivity.CommentParentId} exist but related comment does longer exist");
                return null;
            }
            var reaction = comment.Comments.FirstOrDefault(a => a.Id == localActivity.ReactionId);
            if (reaction == null)
            {
                Logger.Error($"activity with {localActivity.ReactionId} exist but related comment does longer exist");
                return null;
            }

            // Both users are looked up only after the comments resolve, so a record missing both a
            // comment and a user yields null, not an exception.
            var commentatorParent = userLoader.GetEntityItem(localActivity.CommentatorParentId) as UserConversations;
            if (commentatorParent == null) throw new Exception($"user with {localActivity.CommentatorParentId} does longer exist");

            var reactionUser = userLoader.GetEntityItem(localActivity.ReactionUserId) as UserConversations;
            if (reactionUser == null) throw new Exception($"user with {localActivity.ReactionUserId} does longer exist");

            // This response gets no note and no note author; only the movie, the reaction and the
            // two users are filled.
            var response = new ReactionOnCommentMovieResponse
            {
                Movie = MovieDataReducer.GetMovie(movie),
                Reaction = reaction,
                CommentatorParentUser = UserDataReducer.GetUser(commentatorParent),
                ReactionUser = UserDataReducer.GetUser(reactionUser)
            };

            return response;
        }
    }
}
