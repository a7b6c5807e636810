/*
 * Declares ICommentables, an interface with no members; LocalCommentProvider takes one.
 */
namespace Common.SharedObject
{
    public interface ICommentables
    {
    }
}
