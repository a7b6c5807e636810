using System.Collections.Generic;
using Common.Datas.CollectionFactories;
using Common.SharedObject.Cinemas;
using Common.SharedObject.Persons;

namespace Common.Core.PhotoPropagers
{
    /// <summary>
    /// Puts a person's photo on that person's entries in the actors of its movies, and saves the
    /// movies it changed.
    /// </summary>
    public class PersonProfilPhotoPropager : IPersonProfilPhotoPropager
    {
        // fields .............
        private readonly List<Cinema> _movies;

        // Constructors........
        public PersonProfilPhotoPropager(List<Cinema> movies)
        {
            _movies = movies;
        }

        // methods.............
        public void Propage(Person person)
        {
            foreach (var movie in _movies)
            {
                var changed = false;
                foreach (var actor in movie.Actors)
                {
                    if (actor.Id != person.Id) continue;
                    actor.Photo = person.Photo;
                    changed = true;
                }
                if (changed) CollectionFactory.GetCollection<Cinema>().Update(movie);
            }
        }
    }
}
