/*
 * Carries a reaction to a movie comment as a serializable activity response, holding the reaction,
 * the movie, the parent commentator and the reacting user. The constructor presets Type to
 * ReactionOnCommentMovie, so callers only fill the data members.
 */
using Common.SharedObject;
using Common.SharedObject.Cinemas;
using Common.SharedObject.Conversations;
using System.Runtime.Serialization;

namespace Common.Core.Activities.Models
{
    [DataContract]
    public class ReactionOnCommentMovieResponse : ActivityResponse
    {
        public ReactionOnCommentMovieResponse()
        {
            this.Type = ActivityModelType.ReactionOnCommentMovie;
        }
        [DataMember]
        public LocalComment Reaction { get; set; }
        [DataMember]
        public Cinema Movie { get; set; }
        [DataMember]
        public UserConversations CommentatorParentUser { get; set; }
        [DataMember]
        public UserConversations ReactionUser { get; set; }
    }
}
