/*
 * Declares PersonCommentHandler, a class with no members that implements IEntityCommentHandler.
 */
using Common.Updaters.Comments;

namespace Common.Updaters.Persons
{
    public class PersonCommentHandler : IEntityCommentHandler
    {
    }
}
