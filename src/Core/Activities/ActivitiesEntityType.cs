/*
 * Names the User and Movie keys for activity entity ID extractors.
 */
namespace Common.Core.Activities
{
    public enum ActivitiesEntityType
    {
        User,
        Movie
    }
}
