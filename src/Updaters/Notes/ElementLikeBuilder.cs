/*
 * Declares ElementLikeBuilder, a class with no members that implements IElementLikeBuilder.
 */
namespace Common.Updaters.Notes
{
    public class ElementLikeBuilder : IElementLikeBuilder
    {
    }
}
