/*
 * Takes a Cinema and returns a Cinema through a single method.
 */
using Common.SharedObject.Cinemas;

namespace Common.Core.Activities
{
    public interface IMovieDataReducer
    {
        Cinema GetMovie(Cinema movie);
    }
}
