/*
 * Builds the response for a comment written on a user's category note about a movie. It takes the
 * movie, the commentator and the note's author from the preloaded loaders. It then finds the note
 * through a finder built for that author and the comment inside the note. The result holds these
 * items, with the movie and the users passed through the reducers.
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
    public class CommentOnCategoryNoteResponseBuilder : ActivityResponseBuilder
    {
        // Constants.............
        // fields .............
        // data members........
        // Constructors........
        public CommentOnCategoryNoteResponseBuilder(ILogger logger, ActivityData activity, ICollection<IActivitiesBulkLoader> loaders)
            : base(logger, activity, loaders)
        {
        }

        // properties..........
        // methods.............
        public override ActivityResponse CreateActivityResponse()
        {
            CheckArgumentNullException();

            // get localActivity and bulkloaders
            var localActivity = ActivityData as CommentOnCategoryNoteData;
            // The activity record must be CommentOnCategoryNoteData; any other ActivityData
            // subtype is rejected before any lookup.
            if (localActivity == null) throw new InvalidCastException(nameof(ActivityData));
            var movieLoader = GetMovieLoader();
            var userLoader = GetUserLoader();

            // obtain entities and verify
            var movie = movieLoader.GetEntityItem(localActivity.MovieId) as Cinema;
            // A movie or user missing from the loaders throws, while a missing note or comment
            // below only logs and returns null, so callers must accept a null response.
            if (movie == null) throw new Exception($"movie with {localActivity.MovieId} does longer exist");

            var user = userLoader.GetEntityItem(localActivity.CommentatorId) as UserConversations;
            if (user == null) throw new Exception($"user with {localActivity.CommentatorId} does longer exist");

            var categoryUser = userLoader.GetEntityItem(localActivity.CategoryNoterId) as UserConversations;
            if (categoryUser == null) throw new Exception($"user with {localActivity.CategoryNoterId} does longer exist");

            // The finder is resolved by its UserMovieItem registration name, and the constructor
            // parameter named user is overridden with the note's author, so the finder is built
            // for that user.
            var categoryFinder = UnityContainerCommon.GetContainer().Resolve<IItemLikedFinder>(ItemLikedFinderType.UserMovieItem.ToString(), new ParameterOverride("user", categoryUser));
            var categoryNote = categoryFinder.Find(movie.GetLink(), localActivity.CategoryNoteId);
            if (categoryNote == null)
            {
                Logger.Error($"activity with {localActivity.CategoryNoteId} exist but related categoryNote does longer exist");
                return null;
            }
            // The comment is matched by id among the note's direct comments; FirstOrDefault gives
            // null when none matches.
            var comment = categoryNote.Comments.FirstOrDefault(a => a.Id == localActivity.CommentId);
            if (comment == null)
            {
                Logger.Error($"activity with {localActivity.CommentId} exist but related comment does longer exist");
                return null;
            }

            // build response
            var response = new CommentOnCategoryNoteResponse
            {
                Commentator = UserDataReducer.GetUser(user),
                Movie = MovieDataReducer.GetMovie(movie),
                Comment = comment,
                CategoryNote = categoryNote,
                CategoryNoter = UserDataReducer.GetUser(categoryUser)
            };

            return response;
        }
    }
}
