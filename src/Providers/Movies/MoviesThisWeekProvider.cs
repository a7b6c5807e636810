namespace Common.Providers.Movies
{
    /// <summary>
    /// The movies released this week.
    /// </summary>
    public class MoviesThisWeekProvider : MoviesScheduledProvider
    {
        // Constructors........
        public MoviesThisWeekProvider() : base(CinemaPersistType.CinemaReleasesOfTheWeek)
        {
        }
    }
}
