/*
 * Declares IElementLikeBuilder, an interface with no members, which ElementLikeBuilder implements.
 */
namespace Common.Updaters.Notes
{
    public interface IElementLikeBuilder
    {
    }
}
