/*
 * Declares CommentFactory, a class with no members that implements ICommentFactory.
 */
namespace Common.Updaters.Notes
{
    public class CommentFactory : ICommentFactory
    {
    }
}
