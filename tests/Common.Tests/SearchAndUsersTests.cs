/*
 * Tests the searchers, the level classifier, movie pertinence for a user, invitation tracking and
 * photo propagation. Each test resolves its service from the shared container and works on rows
 * made with fresh ids, so its results only include rows it created.
 */
using System.Collections.Generic;
using System.Linq;
using Common.Core.Pertinences;
using Common.Core.PhotoPropagers;
using Common.Core.Searches;
using Common.Core.Searches.Classifiers;
using Common.Core.UserInvitations;
using Common.Datas.CollectionFactories;
using Common.Providers.Movies;
using Common.Providers.Users;
using Common.SharedObject.Conversations;
using Common.SharedObject.Conversations.Contacts;
using Common.SharedObject.Persons;
using Xunit;
using static Common.Tests.Store;

namespace Common.Tests
{
    public class SearchAndUsersTests
    {
        [Fact]
        public void EachSearcherReturnsItsMatchesExactNamesFirstThenStartsThenHolds()
        {
            // A 10-character slice of a fresh hex id serves as the query, so only the titles and
            // name made here contain it.
            var query = NewId().Substring(0, 10);
            var exact = AddMovie(a => a.Title = query);
            var starts = AddMovie(a => a.Title = query + " returns");
            var holds = AddMovie(a => a.Title = "The " + query);
            AddMovie(a => a.Title = "Unrelated");
            // The name is upper-cased, so matching it requires case-insensitive search. The person
            // is inserted straight into its collection.
            var person = new Person { Id = NewId(), Name = "Mr " + query.ToUpperInvariant() };
            CollectionFactory.GetCollection<Person>().Insert(person);

            List<string> Search(SearcherType type) =>
                Resolve<ISearcherFactory>(type.ToString()).CreateSearcher(query).Search().GetResults().Select(a => a.Id).ToList();

            // The global searcher is expected to list the movies by level, exact then starts then
            // holds, with the person last.
            Assert.Equal(new[] { exact.Id, starts.Id, holds.Id, person.Id }, Search(SearcherType.Global));
            Assert.Equal(new[] { exact.Id, starts.Id, holds.Id }, Search(SearcherType.Movie));
            Assert.Equal(new[] { person.Id }, Search(SearcherType.Person));
        }

        [Fact]
        public void TheClassifierLevelsIgnoreCaseAndDoNotOverlap()
        {
            var items = new[] { "Night", "NIGHT SHIFT", "Long night", "Day" }.Select(a => (ILevelItemSearchable)new Person { Name = a }).ToList();
            var classifier = Resolve<ILevelItemSearchableClassifier>();

            string Names(List<ILevelItemSearchable> level) => string.Join("|", level.Select(a => a.GetSearchableName()));

            // With "nIGHT" in any case, the high level is the exact name, the middle level is
            // names that start with it, and the low level is names that contain it elsewhere.
            // "Day" falls into no level, and no item appears in two.
            Assert.Equal("Night", Names(classifier.GetHighLevels(items, "nIGHT")));
            Assert.Equal("NIGHT SHIFT", Names(classifier.GetMiddleLevels(items, "nIGHT")));
            Assert.Equal("Long night", Names(classifier.GetLowLevels(items, "nIGHT")));
        }

        [Fact]
        public void PertinenceCountsTheCategoriesAndActorsSharedWithTheOtherLikedMovies()
        {
            var first = new Person { Id = NewId() };
            var second = new Person { Id = NewId() };
            var movie = AddMovie(a => { a.Categories.AddRange(new[] { "drama", "war" }); a.Actors.AddRange(new[] { first, second }); });
            // These actors carry only the ids, so actors are matched by id.
            var sameCast = AddMovie(a => { a.Categories.Add("drama"); a.Actors.AddRange(new[] { new Person { Id = first.Id }, new Person { Id = second.Id } }); });
            var sameGenres = AddMovie(a => a.Categories.AddRange(new[] { "war", "drama", "comedy" }));
            var liker = new UserConversations();
            liker.MoviesLiked.AddRange(new[] { movie, sameCast, sameGenres }.Select(a => new MovieLiked { Link = a.Url }));
            var pertinence = Resolve<IPertinenceUserForMovie>();

            // Trace: sameCast shares drama plus both actors, which is 3, and sameGenres shares war
            // and drama, which is 2, for a total of 5. The movie's own entry in the list adds
            // nothing.
            Assert.Equal(5, pertinence.GetPertinence(liker, movie));
            // A user with no liked movies has nothing to share, so the result is 0.
            Assert.Equal(0, pertinence.GetPertinence(new UserConversations(), movie));
        }

        [Fact]
        public void InvitationsAreKeptOncePerIdentifierWithTheirStatus()
        {
            var user = AddUser();
            var manager = Resolve<IUserInvitationsManager>();

            manager.AddNewInvitation(user, "ann@mail.test");
            manager.AddNewInvitation(user, "bob@mail.test");
            // Adding ann a second time is expected to leave a single entry with its Invited
            // status.
            manager.AddNewInvitation(user, "ann@mail.test");
            manager.UpdateUserInvitedStatus(user, "bob@mail.test", UserInvitedProgressType.Registered);

            // Reading through IUserProvider shows that the manager saved its changes.
            var saved = Resolve<IUserProvider>().GetUsers(new[] { user.Id }).Single().Invitations;
            Assert.Equal(new[] { ("ann@mail.test", UserInvitedProgressType.Invited), ("bob@mail.test", UserInvitedProgressType.Registered) },
                         saved.Select(a => (a.Identifier, a.Status)));
            // Updating an identifier that was never invited throws KeyNotFoundException.
            Assert.Throws<KeyNotFoundException>(() => manager.UpdateUserInvitedStatus(user, "eve@mail.test", UserInvitedProgressType.Registered));
        }

        [Fact]
        public void APersonsPhotoIsPutOnItsEntriesInTheGivenMovies()
        {
            var person = new Person { Id = NewId(), Name = "Ada" };
            var other = new Person { Id = NewId(), Name = "Bea" };
            var starring = AddMovie(a => a.Actors.AddRange(new[] { new Person { Id = person.Id }, other }));
            var without = AddMovie(a => a.Actors.Add(new Person { Id = other.Id }));
            // The photo is set after the movies were stored, so no saved actor has it beforehand.
            person.Photo = "ada.png";

            Resolve<IPersonProfilPhotoPropagerFactory>().GetPersonProfilPhotoPropager(new[] { starring, without }.ToList()).Propage(person);

            var movies = Resolve<IMoviesProvider>();
            // Only the actor with the person's id gets the photo. Bea's entry keeps null, as does
            // every actor in the movie without her.
            Assert.Equal(new[] { "ada.png", null }, movies.GetMovieById(starring.Id).Actors.Select(a => a.Photo));
            Assert.Null(movies.GetMovieById(without.Id).Actors.Single().Photo);
        }
    }
}
