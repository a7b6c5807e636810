/*
 * Creates a new ActivityData record through one parameterless method.
 */
namespace Common.Datas.CollectionFactories.Activities
{
    public interface IActivityFactory
    {
        ActivityData Create();
    }
}
