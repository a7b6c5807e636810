/*
 * Builds a sequence of EvaluateElement values from category and actor string lists.
 */
using Common.SharedObject;
using System.Collections.Generic;

namespace Common.Core.Critics
{
    public interface IEvaluateElementsFactory
    {
        IEnumerable<EvaluateElement> GetElements(List<string> categories,
               List<string> actors);
    }
}
