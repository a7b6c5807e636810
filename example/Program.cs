/*
 * Seeds a person, two movies and two users, then resolves services from the Unity container by
 * interface and, where needed, by name. It prints a movie found by id, the week's releases, the
 * users found among three ids, Alice's feed once a note, a comment and an activity are stored, and
 * a global search.
 */
using System;
using Common;
using System.Linq;
using Common.Containers;
using Common.Core.Activities;
using Common.Core.Searches;
using Common.Datas.CollectionFactories;
using Common.Datas.CollectionFactories.Activities;
using Common.Notes;
using Common.Providers.Movies;
using Common.Providers.Users;
using Common.SharedObject.Cinemas;
using Common.SharedObject.Conversations;
using Common.SharedObject.Persons;
using Common.Updaters.Users;
using Unity;
using Unity.Resolution;

// Fills the database named by COMMON_DATABASE (Common.db by default) with a few movies and users,
// then calls the library's services from its container and prints what they return.
var container = UnityContainerCommon.GetContainer();
// The same person is stored in its own collection and embedded in movie-1's actors.
var actor = new Person { Id = "person-1", Name = "Ada Lane" };
// Upsert inserts or replaces by Id, so a rerun does not duplicate the seed.
CollectionFactory.GetCollection<Person>().Upsert(actor);
// Both titles start with "Night", so the case-insensitive search for "night" at the end finds
// them.
CollectionFactory.GetCollection<Cinema>().Upsert(new Cinema
{
    Id = "movie-1", Title = "Night Train", Url = "http://movies.example/night-train",
    PersistType = CinemaPersistType.CinemaReleasesOfTheWeek, Categories = { "thriller" }, Tags = { "train" }, Actors = { actor }
});
CollectionFactory.GetCollection<Cinema>().Upsert(new Cinema
{
    Id = "movie-2", Title = "Night Shift", Url = "http://movies.example/night-shift",
    PersistType = CinemaPersistType.CinemaAlwaysShowing, Categories = { "comedy" }
});
// Users are saved through the updater rather than written to a collection directly.
foreach (var (id, name) in new[] { ("user-1", "Alice"), ("user-2", "Bob") })
{
    container.Resolve<IUserUpdater>().Update(new UserConversations { Id = id, Name = name });
}

var movie = container.Resolve<IMoviesProvider>().GetMovieById("movie-1");
Console.WriteLine($"Movie by id: {movie.Title}");
// The provider is picked by the enum value's name.
Console.WriteLine("This week: " + string.Join(", ", container.Resolve<IMoviesScheduledProvider>(MoviesScheduledProviderType.ThisWeek.ToString()).GetMovies().Select(a => a.Title)));
// "nobody" is unknown and is left out, so only Alice and Bob are printed.
Console.WriteLine("Users: " + string.Join(", ", container.Resolve<IUserProvider>().GetUsers(new[] { "user-1", "user-2", "nobody" }).Select(a => a.Name)));

// Alice notes the movie's thriller category, and Bob comments on her note.
var noteId = new Guid("6f1c1a8e-0000-4000-8000-000000000001");
// The overrides fill the noter's constructor parameters by name, binding it to user-1 and to the
// movie's url.
var noter = container.Resolve<IMovieElementNoter>(MovieElementNoterType.Category.ToString(),
    new ParameterOverride("identifier", "user-1"), new ParameterOverride("link", movie.Url));
// The fixed note id lets the comment and the stored activity refer to the same note.
noter.Note(noteId, 4, "{0} out of {1}", 4, 5);
var comment = noter.AddCommentToNote(noteId, "user-2", "Agreed");
// Both user-1 and user-2 are named here, so the feed's user loader gets both ids.
CollectionFactory.GetCollection<ActivityData>().Upsert(new CommentOnCategoryNoteData
{
    Id = "activity-1", UserId = "user-1", Date = DateTime.Now, MovieId = movie.Id,
    CommentatorId = "user-2", CategoryNoterId = "user-1", CategoryNoteId = noteId, CommentId = comment.Id
});
// Start 0 and offset 10 ask for the ten newest activities.
foreach (var activity in container.Resolve<IAllActivitiesBuilder>().GetActivityDatas("user-1", 0, 10))
{
    Console.WriteLine($"Feed of Alice: {activity.Type}");
}

// Results are Data items; anything neither a Cinema nor a Person prints as an empty name.
Console.WriteLine("Search 'night': " + string.Join(", ", container.Resolve<ISearcherFactory>(SearcherType.Global.ToString())
    .CreateSearcher("night").Search().GetResults().Select(a => (a as Cinema)?.Title ?? (a as Person)?.Name)));
