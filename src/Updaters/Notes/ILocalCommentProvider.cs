/*
 * Declares ILocalCommentProvider, an interface with no members, which LocalCommentProvider
 * implements.
 */
namespace Common.Updaters.Notes
{
    public interface ILocalCommentProvider
    {
    }
}
