/*
 * Declares SeriesCommentHandler, a class with no members that implements IEntityCommentHandler.
 */
using Common.Updaters.Comments;

namespace Common.Updaters.Series
{
    public class SeriesCommentHandler : IEntityCommentHandler
    {
    }
}
