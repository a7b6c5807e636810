/*
 * Response for a comment made directly on a movie, carrying the comment, the movie and the
 * commentator. The constructor sets Type to CommentOnMovie so that clients of the serialized form
 * can tell it apart.
 */
using System.Runtime.Serialization;
using Common.SharedObject;
using Common.SharedObject.Cinemas;
using Common.SharedObject.Conversations;

namespace Common.Core.Activities.Models
{
    [DataContract]
    public class CommentOnMovieResponse : ActivityResponse
    {
        public CommentOnMovieResponse()
        {
            Type = ActivityModelType.CommentOnMovie;
        }

        [DataMember]
        public LocalComment Comment { get; set; }

        [DataMember]
        public Cinema Movie { get; set; }

        [DataMember]
        public UserConversations Commentator { get; set; }

    }
}
