namespace Common.Core.Activities
{
    /// <summary>
    /// Marks what a bulk loader returns.
    /// </summary>
    public interface IActivityEntityItem
    {
    }
}
