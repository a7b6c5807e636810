using System.Collections.Generic;
using Common.SharedObject;
using Common.SharedObject.Conversations;

namespace Common.Updaters.Notes
{
    /// <summary>
    /// Writes a user's notes on the categories of a movie.
    /// </summary>
    public class MovieCategoryNoter : MovieElementNoter
    {
        // Constructors........
        public MovieCategoryNoter(string identifier, string link) : base(identifier, link)
        {
        }

        // methods.............
        protected override List<ElementBaseLiked> GetNotes(MovieLiked movie) => movie.CategoryNotes;
    }
}
