using System.Runtime.Serialization;

namespace Common.SharedObject
{
    /// <summary>
    /// Base of the stored entities that a search returns.
    /// </summary>
    [DataContract]
    public class Data
    {
        [DataMember]
        public string Id { get; set; }
    }
}
