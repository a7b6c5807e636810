using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Common.SharedObject
{
    /// <summary>
    /// A user's note on one element of a movie, a category or an actor.
    /// </summary>
    [DataContract]
    public class ElementBaseLiked
    {
        [DataMember]
        public Guid Id { get; set; }

        [DataMember]
        public int Degree { get; set; }

        [DataMember]
        public string Text { get; set; }

        [DataMember]
        public string Description { get; set; }

        /// <summary>
        /// Ids of the users who like the note.
        /// </summary>
        [DataMember]
        public List<string> Likes { get; set; } = new List<string>();

        [DataMember]
        public List<string> DisLikes { get; set; } = new List<string>();

        [DataMember]
        public List<LocalComment> Comments { get; set; } = new List<LocalComment>();
    }
}
