/*
 * Builds one activity response; implementations are keyed by ActivityModelType names.
 */
using Common.Core.Activities.Models;

namespace Common.Core.Activities
{
    public interface IActivityResponseBuilder
    {
        ActivityResponse CreateActivityResponse();
    }
}
