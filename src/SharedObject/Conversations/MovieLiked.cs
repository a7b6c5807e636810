using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Common.SharedObject.Conversations
{
    /// <summary>
    /// A user's notes on one movie, found by the movie's link.
    /// </summary>
    [DataContract]
    public class MovieLiked
    {
        [DataMember]
        public string Link { get; set; }

        [DataMember]
        public List<ElementBaseLiked> CategoryNotes { get; set; } = new List<ElementBaseLiked>();

        [DataMember]
        public List<ElementBaseLiked> RoleNotes { get; set; } = new List<ElementBaseLiked>();
    }
}
