/*
 * Enumerates four cinema persist kinds, each marked EnumMember so data contract serialization
 * carries it by name.
 */
using System.Runtime.Serialization;

namespace Common
{
    [DataContract]
    public enum CinemaPersistType
    {
        [EnumMember]
        CinemaAll,
        [EnumMember]
        CinemaAlwaysShowing,
        [EnumMember]
        CinemaReleasesOfTheWeek,
        [EnumMember]
        CinemaNext
    }
}
