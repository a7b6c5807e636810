/*
 * Lists six movie orderings, from None to descending release and seance, serialized by name
 * through EnumMember attributes.
 */
using System.Runtime.Serialization;

namespace Common.Providers.Movies
{
    [DataContract]
    public enum MoviesSorterType
    {
        [EnumMember]
        None,
        [EnumMember]
        OrderByRelease,
        [EnumMember]
        OrderBySeanceNumber,
        [EnumMember]
        OrderByReleaseAndSeanceNumber,
        [EnumMember]
        OrderByDescendingSeanceNumber,
        [EnumMember]
        OrderByDescendingReleaseAndSeance
    }
}
