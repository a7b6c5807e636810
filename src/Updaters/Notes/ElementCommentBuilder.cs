/*
 * Declares ElementCommentBuilder, a class with no members that implements IElementCommentBuilder.
 */
namespace Common.Updaters.Notes
{
    public class ElementCommentBuilder : IElementCommentBuilder
    {
    }
}
