/*
 * Hands out a photo propager over the given movies.
 */
using System.Collections.Generic;
using Common.SharedObject.Cinemas;

namespace Common.Core.PhotoPropagers
{
    /// <summary>
    /// The list is stored as passed, so the propager edits those same movies.
    /// </summary>
    public class PersonProfilPhotoPropagerFactory : IPersonProfilPhotoPropagerFactory
    {
        // methods.............
        public IPersonProfilPhotoPropager GetPersonProfilPhotoPropager(List<Cinema> movies) => new PersonProfilPhotoPropager(movies);
    }
}
