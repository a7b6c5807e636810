/*
 * Defines one check: whether the given identifier counts as a duplicate.
 */
namespace Common.Checkers.Duplicates
{
    public interface IDuplicateChecker
    {
        bool IsDuplicate(string identifier);
    }
}
