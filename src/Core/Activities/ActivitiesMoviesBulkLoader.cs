/*
 * Bulk-loads movies for activity responses. Load fetches every requested movie from the
 * container-resolved movie provider in one call and keeps the list. GetEntityItem then looks up
 * single movies in that list, so Load must run first, because the list stays null until then.
 */
using System.Collections.Generic;
using System.Linq;
using Common.Containers;
using Common.Providers.Movies;
using Common.SharedObject.Cinemas;
using Unity;

namespace Common.Core.Activities
{
    public class ActivitiesMoviesBulkLoader : IActivitiesBulkLoader
    {
        // Constants.............
        // fields .............
        private readonly IMoviesProvider _moviesProvider;

        // data members........
        private List<Cinema> _movies;

        // Constructors........
        public ActivitiesMoviesBulkLoader()
        {
            _moviesProvider = UnityContainerCommon.GetContainer().Resolve<IMoviesProvider>();
        }

        // properties..........
        public ActivityEntityType Type => ActivityEntityType.Movie;

        // methods.............
        /// <summary>
        /// bulk load movies
        /// </summary>
        public IActivitiesBulkLoader Load(IEnumerable<string> movieIds)
        {
            // Duplicate ids are dropped before the provider call, so ids "a", "b", "a" request
            // only "a" and "b".
            _movies = _moviesProvider.GetMoviesByIds(movieIds.Distinct());
            return this;
        }

        /// <summary>
        /// Returns null when no loaded movie has the id.
        /// </summary>
        public IActivityEntityItem GetEntityItem(string entityId) => _movies.Find(a => a.Id == entityId);
    }
}
