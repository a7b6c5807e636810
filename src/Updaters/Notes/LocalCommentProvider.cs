/*
 * Keeps the ICommentables given to its constructor in a read-only field, behind
 * ILocalCommentProvider, which declares no members.
 */
using Common.SharedObject;

namespace Common.Updaters.Notes
{
    public class LocalCommentProvider : ILocalCommentProvider
    {
        // fields .............
        private readonly ICommentables _commentables;

        // Constructors........
        public LocalCommentProvider(ICommentables commentables)
        {
            _commentables = commentables;
        }
    }
}
