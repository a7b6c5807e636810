/*
 * Declares IEntityCommentHandler, an interface with no members, implemented by three handler
 * classes.
 */
namespace Common.Updaters.Comments
{
    public interface IEntityCommentHandler
    {
    }
}
