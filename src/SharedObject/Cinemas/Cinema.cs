/*
 * Describes a stored movie as a data contract whose DataMember properties are serialized; Id comes
 * from Data. GetLink returns Url and GetSearchableName returns Title, so changing either property
 * changes the link or the searchable name. In a Cinema built with new, the four lists start empty,
 * not null.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Common.Core.Activities;
using Common.Core.Searches.Classifiers;
using Common.SharedObject.Persons;

namespace Common.SharedObject.Cinemas
{
    /// <summary>
    /// A movie, stored in the Cinema collection.
    /// </summary>
    [DataContract]
    public class Cinema : Data, IActivityEntityItem, ILevelItemSearchable
    {
        [DataMember]
        public string Title { get; set; }

        [DataMember]
        public string Url { get; set; }

        [DataMember]
        public CinemaPersistType PersistType { get; set; }

        [DataMember]
        public List<string> Categories { get; set; } = new List<string>();

        [DataMember]
        public List<string> Tags { get; set; } = new List<string>();

        /// <summary>
        /// Actors holds whole Person objects, each with its own name and photo.
        /// </summary>
        [DataMember]
        public List<Person> Actors { get; set; } = new List<Person>();

        [DataMember]
        public List<LocalComment> Comments { get; set; } = new List<LocalComment>();

        /// <summary>
        /// The link that a user's MovieLiked keeps for this movie.
        /// </summary>
        public string GetLink() => Url;

        public string GetSearchableName() => Title;
    }
}
