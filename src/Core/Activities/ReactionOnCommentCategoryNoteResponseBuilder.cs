/*
 * Builds the response for a reaction to a comment on a category note by walking down three levels.
 * The note is found through a finder built for its author, the parent comment among the note's
 * comments, and the reaction among that comment's own comments. The movie and the users come from
 * the preloaded loaders and go through the reducers before they are packed into the response.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common.Containers;
using Common.Core.Activities.Models;
using Common.Datas.CollectionFactories.Activities;
using Common.SharedObject.Cinemas;
using Common.SharedObject.Conversations;
using NLog;
using Unity;
using Unity.Resolution;

namespace Common.Core.Activities
{
    public class ReactionOnCommentCategoryNoteResponseBuilder : ActivityResponseBuilder
    {
        // Constants.............
        // fields .............
        // data members........
        // Constructors........
        public ReactionOnCommentCategoryNoteResponseBuilder(ILogger logger, ActivityData activity, ICollection<IActivitiesBulkLoader> loaders)
            : base(logger, activity, loaders)
        {
        }

        // properties..........
        // methods.............
        public override ActivityResponse CreateActivityResponse()
        {
            CheckArgumentNullException();

            // get localActivity and bulkloaders
            var localActivity = ActivityData as ReactionOnCommentCategoryData;
            // Any other activity type is rejected with InvalidCastException before the lookups
            // begin.
            if (localActivity == null) throw new InvalidCastException(nameof(ActivityData));
            var movieLoader = GetMovieLoader();
            var userLoader = GetUserLoader();

            // obtain entities and verify
            var movie = movieLoader.GetEntityItem(localActivity.MovieId) as Cinema;
            if (movie == null) throw new Exception($"movie with {localActivity.MovieId} does longer exist");

            var categoryUser = userLoader.GetEntityItem(localActivity.CategoryNoterId) as UserConversations;
            if (categoryUser == null) throw new Exception($"user with {localActivity.CategoryNoterId} does longer exist");

            // The finder is the UserMovieItem registration with its user parameter overridden by
            // the note's author, the same setup used for plain comments on category notes.
            var categoryFinder = UnityContainerCommon.GetContainer().Resolve<IItemLikedFinder>(ItemLikedFinderType.UserMovieItem.ToString(), new ParameterOverride("user", categoryUser));
            var categoryNote = categoryFinder.Find(movie.GetLink(), localActivity.CategoryNoteId);
            if (categoryNote == null)
            {
                Logger.Error($"activity with {localActivity.CategoryNoteId} exist but related categoryNote does longer exist");
                return null;
            }

            // CommentParentId names the comment that was reacted to, and only the note's direct
            // comments are searched for it.
            var comment = categoryNote.Comments.FirstOrDefault(a => a.Id == localActivity.CommentParentId);
            if (comment == null)
            {
                Logger.Error($"activity with {localActivity.CommentParentId} exist but related comment does longer exist");
                return null;
            }

            // The order of steps decides the outcome. Users are checked only after the comment
            // chain resolves, so a record whose parent comment is gone returns null even if its
            // users are also gone. A missing user with an intact chain throws.
            var commentatorParent = userLoader.GetEntityItem(localActivity.CommentatorParentId) as UserConversations;
            if (commentatorParent == null) throw new Exception($"user with {localActivity.CommentatorParentId} does longer exist");

            // The reaction is a child comment of the parent comment, matched by ReactionId.
            var reaction = comment.Comments.FirstOrDefault(a => a.Id == localActivity.ReactionId);

            if (reaction == null)
            {
                Logger.Error($"activity with {localActivity.ReactionId} exist but related comment does longer exist");
                return null;
            }

            var reactionUser = userLoader.GetEntityItem(localActivity.ReactionUserId) as UserConversations;
            if (reactionUser == null) throw new Exception($"user with {localActivity.ReactionUserId} does longer exist");

            // The parent comment object is not copied into the response; only its author is.
            var response = new ReactionOnCommentCategoryNoteResponse
            {
                Movie = MovieDataReducer.GetMovie(movie),
                Reaction = reaction,
                CategoryNoter = UserDataReducer.GetUser(categoryUser),
                ReactionUser = UserDataReducer.GetUser(reactionUser),
                CategoryNote = categoryNote,
                CommentatorParentUser = UserDataReducer.GetUser(commentatorParent)
            };

            return response;
        }
    }
}
