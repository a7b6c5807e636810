/*
 * Builds the response for a comment on a user's role note about a movie. The movie, the
 * commentator and the note's author come from the preloaded loaders. The note is found through a
 * finder built for its author, and the comment inside it, before everything is packed with reduced
 * movie and user data.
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
    public class CommentOnRoleNoteResponseBuilder : ActivityResponseBuilder
    {
        // Constants.............
        // fields .............
        // data members........
        // Constructors........

        public CommentOnRoleNoteResponseBuilder(ILogger logger, ActivityData activity, ICollection<IActivitiesBulkLoader> loaders)
            : base(logger, activity, loaders)
        {
        }

        // properties..........
        // methods.............

        public override ActivityResponse CreateActivityResponse()
        {
            CheckArgumentNullException();

            // get localActivity and bulkloaders
            var localActivity = ActivityData as CommentOnRoleNoteData;
            // Rejects any activity that is not CommentOnRoleNoteData before touching the loaders.
            if (localActivity == null) throw new InvalidCastException(nameof(ActivityData));
            var movieLoader = GetMovieLoader();
            var userLoader = GetUserLoader();

            // obtain entities and verify
            var movie = movieLoader.GetEntityItem(localActivity.MovieId) as Cinema;
            if (movie == null) throw new Exception($"movie with {localActivity.MovieId} does longer exist");

            var user = userLoader.GetEntityItem(localActivity.CommentatorId) as UserConversations;
            if (user == null) throw new Exception($"user with {localActivity.CommentatorId} does longer exist");

            // The note's author is looked up in the same user loader as the commentator, so the
            // caller's batch of user ids must include both or this throws.
            var roleUser = userLoader.GetEntityItem(localActivity.RoleNoterId) as UserConversations;
            if (roleUser == null) throw new Exception($"user with {localActivity.RoleNoterId} does longer exist");

            // Unlike the category case, the finder comes from the UserRoleLiked registration, and
            // the user override again binds it to the note's author.
            var roleFinder = UnityContainerCommon.GetContainer().Resolve<IItemLikedFinder>(ItemLikedFinderType.UserRoleLiked.ToString(), new ParameterOverride("user", roleUser));
            // The note is found by localActivity.RoleNote under the movie's link; a null result
            // logs and returns null instead of throwing.
            var roleNote = roleFinder.Find(movie.GetLink(), localActivity.RoleNote);
            if (roleNote == null)
            {
                Logger.Error($"activity with {localActivity.RoleNote} exist but related roleNote does longer exist");
                return null;
            }
            // The comment gets the same soft failure, and only the note's direct comments are
            // searched.
            var comment = roleNote.Comments.FirstOrDefault(a => a.Id == localActivity.CommentId);
            if (comment == null)
            {
                Logger.Error($"activity with {localActivity.CommentId} exist but related comment does longer exist");
                return null;
            }

            // build response
            var response = new CommentOnRoleNoteResponse
            {
                Commentator = UserDataReducer.GetUser(user),
                Movie = MovieDataReducer.GetMovie(movie),
                RoleNoter = UserDataReducer.GetUser(roleUser),
                Comment = comment,
                RoleNote = roleNote
            };

            return response;
        }
    }
}
