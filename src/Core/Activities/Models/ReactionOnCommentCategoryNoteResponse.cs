/*
 * Response for a reaction posted under a comment on a category note. Reaction holds the reply
 * itself, CommentatorParentUser the author of the comment reacted to and ReactionUser the replier.
 * CategoryNote and CategoryNoter hold the note and its author, and the parent comment object
 * itself is not part of the contract.
 */
using System.Runtime.Serialization;
using Common.SharedObject;
using Common.SharedObject.Cinemas;
using Common.SharedObject.Conversations;

namespace Common.Core.Activities.Models
{
    [DataContract]
    public class ReactionOnCommentCategoryNoteResponse : ActivityResponse
    {
        public ReactionOnCommentCategoryNoteResponse()
        {
            Type = ActivityModelType.ReactionOnCommentCategoryNote;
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
        public ElementBaseLiked CategoryNote { get; set; }

        [DataMember]
        public UserConversations CategoryNoter { get; set; }

    }
}
