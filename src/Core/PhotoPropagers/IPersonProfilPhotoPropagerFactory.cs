/*
 * Creates a person profile photo propager bound to a given list of movies.
 */
using Common.SharedObject.Cinemas;
using System.Collections.Generic;

namespace Common.Core.PhotoPropagers
{
    public interface IPersonProfilPhotoPropagerFactory
    {
        IPersonProfilPhotoPropager GetPersonProfilPhotoPropager(List<Cinema> movies);
    }
}
