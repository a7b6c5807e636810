using System.Collections.Generic;
using System.Runtime.Serialization;
using Common.Core.Activities;
using Common.SharedObject.Conversations.Contacts;

namespace Common.SharedObject.Conversations
{
    /// <summary>
    /// A user, stored in the UserConversations collection with the movies it noted and its
    /// invitations.
    /// </summary>
    [DataContract]
    public class UserConversations : IActivityEntityItem
    {
        [DataMember]
        public string Id { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Photo { get; set; }

        [DataMember]
        public List<MovieLiked> MoviesLiked { get; set; } = new List<MovieLiked>();

        [DataMember]
        public List<UserInvited> Invitations { get; set; } = new List<UserInvited>();
    }
}
