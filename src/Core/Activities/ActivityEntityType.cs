/*
 * Names User and Movie, keying bulk loaders and their Type property.
 */
namespace Common.Core.Activities
{
    public enum ActivityEntityType
    {
        User,
        Movie
    }
}
