/*
 * Declares AwardClassification, a class with no members that implements IAwardClassification.
 */
namespace Common.SharedObject.Award
{
    public class AwardClassification : IAwardClassification
    {
    }
}
