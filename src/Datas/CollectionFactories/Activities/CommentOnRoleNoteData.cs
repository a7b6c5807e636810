/*
 * Records a comment on a user's role note about a movie, for UserId's feed.
 */
using System;
using System.Runtime.Serialization;
using Common.Core.Activities.Models;

namespace Common.Datas.CollectionFactories.Activities
{
    [DataContract]
    public class CommentOnRoleNoteData : ActivityData, IActivityMovie
    {
        public CommentOnRoleNoteData()
        {
            // Keys the response builder resolved for this record.
            Type = ActivityModelType.CommentOnRoleNote;
        }

        [DataMember]
        public string MovieId { get; set; }

        [DataMember]
        public string CommentatorId { get; set; }

        /// <summary>
        /// The note's owner; extracted with the commentator.
        /// </summary>
        [DataMember]
        public string RoleNoterId { get; set; }

        [DataMember]
        public Guid RoleNote { get; set; }

        [DataMember]
        public Guid CommentId { get; set; }
    }
}
