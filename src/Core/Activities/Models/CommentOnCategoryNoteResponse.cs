/*
 * Response for a comment on a category note: it carries the comment, the movie, the commentator,
 * the note and its author, and its constructor stamps the matching Type.
 */
using System.Runtime.Serialization;
using Common.SharedObject;
using Common.SharedObject.Cinemas;
using Common.SharedObject.Conversations;

namespace Common.Core.Activities.Models
{
    [DataContract]
    public class CommentOnCategoryNoteResponse : ActivityResponse
    {
        public CommentOnCategoryNoteResponse()
        {
            // DataContractSerializer skips constructors when it deserializes, so in that case Type
            // comes from the serialized value.
            Type = ActivityModelType.CommentOnCategoryNote;
        }

        [DataMember]
        public LocalComment Comment { get; set; }

        [DataMember]
        public Cinema Movie { get; set; }

        [DataMember]
        public UserConversations Commentator { get; set; }

        [DataMember]
        public ElementBaseLiked CategoryNote { get; set; }

        [DataMember]
        public UserConversations CategoryNoter { get; set; }

    }
}
