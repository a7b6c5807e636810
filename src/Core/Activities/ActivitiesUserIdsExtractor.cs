/*
 * Flattens the user ids recorded by each kind of activity into one sequence for a page. Duplicates
 * are kept, and the feed owner's UserId is not included.
 */
using System.Collections.Generic;
using System.Linq;
using Common.Datas.CollectionFactories.Activities;

namespace Common.Core.Activities
{
    /// <summary>
    /// Collects every user id the activities name: commentators, note owners and repliers.
    /// </summary>
    public class ActivitiesUserIdsExtractor : IActivitiesEntityIdsExtractor
    {
        // methods.............
        public IEnumerable<string> GetEntityIds(IEnumerable<ActivityData> data) => data.SelectMany(GetUserIds);

        private static IEnumerable<string> GetUserIds(ActivityData activity)
        {
            // Each case matches one concrete activity class.
            switch (activity)
            {
                case CommentOnMovieData a: return new[] { a.CommentatorId };
                case CommentOnCategoryNoteData a: return new[] { a.CommentatorId, a.CategoryNoterId };
                case CommentOnRoleNoteData a: return new[] { a.CommentatorId, a.RoleNoterId };
                case ReactionOnCommentMovieData a: return new[] { a.CommentatorParentId, a.ReactionUserId };
                case ReactionOnCommentCategoryData a: return new[] { a.CategoryNoterId, a.CommentatorParentId, a.ReactionUserId };
                case ReactionOnCommentRoleNoteData a: return new[] { a.RoleNoterId, a.CommentatorParentId, a.ReactionUserId };
                // Any other class, including a plain ActivityData, adds no ids.
                default: return Enumerable.Empty<string>();
            }
        }
    }
}
