/*
 * Declares IEvaluateItemFinder, an interface with no members, which EvaluateItemFinder implements.
 */
namespace Common.SharedObject.Cinemas
{
    public interface IEvaluateItemFinder
    {
    }
}
