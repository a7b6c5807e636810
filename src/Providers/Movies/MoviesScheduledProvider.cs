/*
 * Base for providers that fix one persist type in their constructor and list every stored movie
 * that has it. Subclasses only pass the type.
 */
using System.Collections.Generic;
using System.Linq;
using Common.Datas.CollectionFactories;
using Common.SharedObject.Cinemas;

namespace Common.Providers.Movies
{
    /// <summary>
    /// Returns the movies stored with one persist type.
    /// </summary>
    public abstract class MoviesScheduledProvider : IMoviesScheduledProvider
    {
        // fields .............
        private readonly CinemaPersistType _persistType;

        // Constructors........
        protected MoviesScheduledProvider(CinemaPersistType persistType)
        {
            // Fixed for the instance's life, while each GetMovies call queries the collection
            // again, so newly stored movies appear.
            _persistType = persistType;
        }

        // methods.............
        public List<Cinema> GetMovies() =>
            CollectionFactory.GetCollection<Cinema>().Find(a => a.PersistType == _persistType).ToList();
    }
}
