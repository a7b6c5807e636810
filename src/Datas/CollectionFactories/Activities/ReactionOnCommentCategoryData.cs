/*
 * Records a reaction to a comment on a category note about a movie, for UserId's feed.
 */
using System;
using System.Runtime.Serialization;
using Common.Core.Activities.Models;

namespace Common.Datas.CollectionFactories.Activities
{
    [DataContract]
    public class ReactionOnCommentCategoryData : ActivityData, IActivityMovie
    {
        public ReactionOnCommentCategoryData()
        {
            // Keys the response builder resolved for this record.
            Type = ActivityModelType.ReactionOnCommentCategoryNote;
        }

        [DataMember]
        public string MovieId { get; set; }

        [DataMember]
        public string CategoryNoterId { get; set; }

        [DataMember]
        public Guid CategoryNoteId { get; set; }

        /// <summary>
        /// The comment reacted to; CommentatorParentId is its author.
        /// </summary>
        [DataMember]
        public Guid CommentParentId { get; set; }

        [DataMember]
        public string CommentatorParentId { get; set; }

        [DataMember]
        public Guid ReactionId { get; set; }

        /// <summary>
        /// Extracted with CategoryNoterId and CommentatorParentId as the record's user ids.
        /// </summary>
        [DataMember]
        public string ReactionUserId { get; set; }
    }
}
