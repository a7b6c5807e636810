/*
 * Declares IElementCommentBuilder, an interface with no members, which ElementCommentBuilder
 * implements.
 */
namespace Common.Updaters.Notes
{
    public interface IElementCommentBuilder
    {
    }
}
