/*
 * Declares IReactionOnCommentCategoryUpdater, an interface with no members, implemented by
 * ReactionOnCommentCategoryUpdater.
 */
namespace Common.Updaters.Activities
{
    public interface IReactionOnCommentCategoryUpdater
    {
    }
}
