/*
 * Carries a reaction to a comment on a role note as a serializable activity response. Besides the
 * reaction, movie, parent commentator and reacting user, it holds the role note and the RoleNoter
 * user. The constructor presets Type to ReactionOnCommentRoleNote, so callers only fill the data
 * members.
 */
using Common.SharedObject;
using Common.SharedObject.Cinemas;
using Common.SharedObject.Conversations;
using System.Runtime.Serialization;

namespace Common.Core.Activities.Models
{
    [DataContract]
    public class ReactionOnCommentRoleNoteResponse : ActivityResponse
    {
        public ReactionOnCommentRoleNoteResponse()
        {
            this.Type = ActivityModelType.ReactionOnCommentRoleNote;
        }
        [DataMember]
        public LocalComment Reaction { get; set; }
        [DataMember]
        public Cinema Movie { get; set; }
        [DataMember]
        public UserConversations CommentatorParentUser { get; set; }
        [DataMember]
        public UserConversations ReactionUser { get; set; }
        [DataMember]
        public ElementBaseLiked RoleNote { get; set; }
        [DataMember]
        public UserConversations RoleNoter { get; set; }
    }
}
