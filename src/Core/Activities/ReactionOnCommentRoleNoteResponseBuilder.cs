/*
 * Builds the response for a reaction to a comment on a role note. It takes the movie and the
 * note's author from the loaders and finds the note with a UserRoleLiked finder built for that
 * author. Next it finds the parent comment in the note and the reaction under that comment, then
 * the parent commentator and the replier. The movie and the users are reduced for the response.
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
    public class ReactionOnCommentRoleNoteResponseBuilder : ActivityResponseBuilder
    {
        // Constants.............
        // fields .............
        // data members........
        // Constructors........

        public ReactionOnCommentRoleNoteResponseBuilder(ILogger logger, ActivityData activity, ICollection<IActivitiesBulkLoader> loaders)
            : base(logger, activity, loaders)
        {
        }

        // properties..........
        // methods.............

        public override ActivityResponse CreateActivityResponse()
        {
            CheckArgumentNullException();

            // get localActivity and bulkloaders
            var localActivity = ActivityData as ReactionOnCommentRoleNoteData;
            // Any record other than ReactionOnCommentRoleNoteData is rejected before the loaders
            // are queried.
            if (localActivity == null) throw new InvalidCastException(nameof(ActivityData));
            var movieLoader = GetMovieLoader();
            var userLoader = GetUserLoader();

            // obtain entities and verify
            var movie = movieLoader.GetEntityItem(localActivity.MovieId) as Cinema;
            if (movie == null) throw new Exception($"movie with {localActivity.MovieId} does longer exist");

            // The note's author must be in the user loader's batch along with the parent
            // commentator and the replier, since all three are read from it.
            var roleUser = userLoader.GetEntityItem(localActivity.RoleNoterId) as UserConversations;
            if (roleUser == null) throw new Exception($"user with {localActivity.RoleNoterId} does longer exist");

            // The finder is resolved by the UserRoleLiked name with the user constructor parameter
            // bound to the note's author. This record supplies RoleNoteId, not RoleNote as in
            // plain role-note comments.
            var roleFinder = UnityContainerCommon.GetContainer().Resolve<IItemLikedFinder>(ItemLikedFinderType.UserRoleLiked.ToString(), new ParameterOverride("user", roleUser));
            var roleNote = roleFinder.Find(movie.GetLink(), localActivity.RoleNoteId);
            if (roleNote == null)
            {
                Logger.Error($"activity with {localActivity.RoleNoteId} exist but related roleNote does longer exist");
                return null;
            }

            // From here each lookup in the chain of note, comment and reaction logs and returns
            // null when it misses, while the user lookups placed between them throw.
            var comment = roleNote.Comments.FirstOrDefault(a => a.Id == localActivity.CommentParentId);
            if (comment == null)
            {
                Logger.Error($"activity with {localActivity.CommentParentId} exist but related comment does longer exist");
                return null;
            }

            // This user is checked between the comment and the reaction. So when the parent
            // comment is present but both the parent commentator and the reaction are gone, the
            // result is an exception, not null.
            var commentatorParent = userLoader.GetEntityItem(localActivity.CommentatorParentId) as UserConversations;
            if (commentatorParent == null) throw new Exception($"user with {localActivity.CommentatorParentId} does longer exist");

            var reaction = comment.Comments.FirstOrDefault(a => a.Id == localActivity.ReactionId);
            if (reaction == null)
            {
                Logger.Error($"activity with {localActivity.ReactionId} exist but related comment does longer exist");
                return null;
            }

            var reactionUser = userLoader.GetEntityItem(localActivity.ReactionUserId) as UserConversations;
            if (reactionUser == null) throw new Exception($"user with {localActivity.ReactionUserId} does longer exist");

            var response = new ReactionOnCommentRoleNoteResponse
            {
                ReactionUser = UserDataReducer.GetUser(reactionUser),
                Movie = MovieDataReducer.GetMovie(movie),
                Reaction = reaction,
                RoleNote = roleNote,
                CommentatorParentUser = UserDataReducer.GetUser(commentatorParent),
                RoleNoter = UserDataReducer.GetUser(roleUser)
            };

            return response;
        }
    }
}
