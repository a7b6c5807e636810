/*
 * Pairs a readiness check, IsReady, with a Persist action.
 */
namespace Common.Persisters
{
    public interface IPersister
    {
        bool IsReady();
        void Persist();
    }
}
