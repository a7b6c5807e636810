/*
 * Names the two scheduled movie provider keys used in the container.
 */
namespace Common.Providers.Movies
{
    public enum MoviesScheduledProviderType
    {
        ThisWeek,
        AlwaysProjected
    }

}
