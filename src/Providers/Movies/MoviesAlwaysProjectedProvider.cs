namespace Common.Providers.Movies
{
    /// <summary>
    /// The movies always showing.
    /// </summary>
    public class MoviesAlwaysProjectedProvider : MoviesScheduledProvider
    {
        // Constructors........
        public MoviesAlwaysProjectedProvider() : base(CinemaPersistType.CinemaAlwaysShowing)
        {
        }
    }
}
