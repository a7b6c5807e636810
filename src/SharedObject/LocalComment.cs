using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Common.SharedObject
{
    /// <summary>
    /// A comment or a reply; its replies are held in Comments.
    /// </summary>
    [DataContract]
    public class LocalComment
    {
        [DataMember]
        public Guid Id { get; set; }

        /// <summary>
        /// The commentator's user id.
        /// </summary>
        [DataMember]
        public string Commentator { get; set; }

        [DataMember]
        public string Text { get; set; }

        [DataMember]
        public DateTime Date { get; set; }

        /// <summary>
        /// Ids of the users who like the comment.
        /// </summary>
        [DataMember]
        public List<string> Likes { get; set; } = new List<string>();

        [DataMember]
        public List<string> DisLikes { get; set; } = new List<string>();

        [DataMember]
        public List<LocalComment> Comments { get; set; } = new List<LocalComment>();
    }
}
