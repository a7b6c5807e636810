/*
 * Declares IAwardClassification, an interface with no members, which AwardClassification
 * implements.
 */
namespace Common.SharedObject.Award
{
    public interface IAwardClassification
    {
    }
}
