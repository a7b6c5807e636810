/*
 * Declares ICommentFactory, an interface with no members, which CommentFactory implements.
 */
namespace Common.Updaters.Notes
{
    public interface ICommentFactory
    {
    }
}
