/*
 * Returns movies matching category, tag, date range, participant and note filters, ordered by a
 * MoviesSorterType.
 */
using Common.SharedObject;
using Common.SharedObject.Cinemas;
using System;
using System.Collections.Generic;

namespace Common.Providers.Movies
{
    public interface IMoviesByFilterProvider
    {
        /// <summary>
        /// When a caller omits them, start defaults to 0 and offset to -1.
        /// </summary>
        List<Cinema> GetList(List<string> categories,
                     List<string> tags,
                     DateTime startDate,
                     DateTime endDate,
                     List<string> participants,
                     NoteArgumentEnity noteEntity,
                     MoviesSorterType type,
                     int start = 0,
                     int offset = -1);
    }
}
