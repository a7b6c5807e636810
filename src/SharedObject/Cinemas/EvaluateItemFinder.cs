/*
 * Keeps the Cinema passed to its constructor in a read-only field, behind IEvaluateItemFinder.
 */
namespace Common.SharedObject.Cinemas
{
    public class EvaluateItemFinder : IEvaluateItemFinder
    {
        // fields .............
        private readonly Cinema _movie;

        // Constructors........
        public EvaluateItemFinder(Cinema movie)
        {
            _movie = movie;
        }
    }
}
