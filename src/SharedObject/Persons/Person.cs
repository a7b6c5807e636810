using System.Runtime.Serialization;
using Common.Core.Searches.Classifiers;

namespace Common.SharedObject.Persons
{
    /// <summary>
    /// A person, stored in the Person collection and held in a movie's Actors.
    /// </summary>
    [DataContract]
    public class Person : Data, ILevelItemSearchable
    {
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Photo { get; set; }

        public string GetSearchableName() => Name;
    }
}
