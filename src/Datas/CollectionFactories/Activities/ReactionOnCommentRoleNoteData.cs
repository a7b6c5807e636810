/*
 * Records a reaction to a comment on a role note about a movie, for UserId's feed.
 */
using System;
using System.Runtime.Serialization;
using Common.Core.Activities.Models;

namespace Common.Datas.CollectionFactories.Activities
{
    [DataContract]
    public class ReactionOnCommentRoleNoteData : ActivityData, IActivityMovie
    {
        public ReactionOnCommentRoleNoteData()
        {
            // Keys the response builder resolved for this record.
            Type = ActivityModelType.ReactionOnCommentRoleNote;
        }

        [DataMember]
        public string MovieId { get; set; }

        [DataMember]
        public string RoleNoterId { get; set; }

        [DataMember]
        public Guid RoleNoteId { get; set; }

        [DataMember]
        public Guid CommentParentId { get; set; }

        /// <summary>
        /// The reacted comment's author; extracted with RoleNoterId and ReactionUserId.
        /// </summary>
        [DataMember]
        public string CommentatorParentId { get; set; }

        [DataMember]
        public Guid ReactionId { get; set; }

        [DataMember]
        public string ReactionUserId { get; set; }
    }
}
