/*
 * Tests the note services against a user and a movie that Store seeds for each test. Each test
 * writes through an IMovieElementNoter resolved for the user's id and the movie's link. It then
 * reads the user back through IUserProvider, so the checks see what was saved and not objects held
 * in memory. The other tests cover the finders that locate saved notes, the adder that gives a
 * user's entry for a movie, failures on unknown ids, and how likes and dislikes exclude each
 * other.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common.Factories;
using Common.Notes;
using Common.Providers.Users;
using Common.SharedObject;
using Common.SharedObject.Cinemas;
using Common.SharedObject.Conversations;
using Unity.Resolution;
using Xunit;
using static Common.Tests.Store;

namespace Common.Tests
{
    public class NotesTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so each test gets its own user, movie and
        /// note id, and tests do not see each other's notes in the shared database.
        /// </summary>
        private readonly UserConversations _user = AddUser();
        private readonly Cinema _movie = AddMovie();
        private readonly Guid _noteId = Guid.NewGuid();

        [Fact]
        public void CategoryNotesTakeEveryCallAndKeepItWhenTheUserIsLoadedAgain()
        {
            var noter = Noter(MovieElementNoterType.Category);

            // The text is formatted from its arguments, so "{0} of {1}" with 2 and 5 is saved as
            // "2 of 5".
            noter.Note(_noteId, 2, "{0} of {1}", 2, 5);
            Assert.Equal((2, "2 of 5"), (CategoryNote().Degree, CategoryNote().Text));
            // This is a second Note call with the same id. The single note read at the end shows
            // that it replaces the degree and text and does not add another note.
            noter.Note(_noteId, 4, "again");
            noter.AddDescriptionToNote(_noteId, "tense");
            noter.LikeNote(_noteId, "fan");
            noter.DisLikeNote(_noteId, "critic");
            // The returned comment carries the Id that every later comment call uses to address
            // it.
            var comment = noter.AddCommentToNote(_noteId, "fan", "so true");
            noter.LikeComment(_noteId, comment.Id, "critic");
            noter.DisLikeComment(_noteId, comment.Id, "troll");
            var reply = noter.AddCommentToComment(_noteId, comment.Id, "critic", "not sure");

            // Assert.Single checks that all the calls above changed one saved note under the
            // movie's entry.
            var note = Assert.Single(LoadUser().MoviesLiked.Single(a => a.Link == _movie.Url).CategoryNotes);
            Assert.Equal((4, "again", "tense", "fan", "critic"), (note.Degree, note.Text, note.Description, note.Likes.Single(), note.DisLikes.Single()));
            var saved = Assert.Single(note.Comments);
            Assert.Equal((comment.Id, "fan", "so true", "critic", "troll"), (saved.Id, saved.Commentator, saved.Text, saved.Likes.Single(), saved.DisLikes.Single()));
            Assert.Equal((reply.Id, "not sure"), (saved.Comments.Single().Id, saved.Comments.Single().Text));

            // The reply is removed before its parent, so each step can be checked against the
            // reloaded state.
            noter.RemoveCommentFromComment(_noteId, comment.Id, reply.Id);
            Assert.Empty(CategoryNote().Comments.Single().Comments);
            noter.RemoveCommentFromNote(_noteId, comment.Id);
            Assert.Empty(CategoryNote().Comments);
        }

        [Fact]
        public void ActorNotesGoToTheRoleNotesWhereTheFinderFindsThem()
        {
            Noter(MovieElementNoterType.Actor).Note(_noteId, 5, "{0}", "great actor");

            var movieLiked = LoadUser().MoviesLiked.Single(a => a.Link == _movie.Url);
            // An actor note still creates the user's entry for the movie, because Single succeeds,
            // but it adds nothing to CategoryNotes.
            Assert.Empty(movieLiked.CategoryNotes);
            // Finders are resolved by type name for this user's id. Only the role finder returns
            // the note; the movie-item finder returns null for the same link and id.
            var found = Resolve<IItemLikedFinder>(ItemLikedFinderType.IdentifierRoleLiked.ToString(), new ParameterOverride("identifier", _user.Id))
                .Find(_movie.Url, _noteId);
            Assert.Equal((_noteId, "great actor"), (found.Id, found.Text));
            Assert.Null(Resolve<IItemLikedFinder>(ItemLikedFinderType.IdentifierMovieItem.ToString(), new ParameterOverride("identifier", _user.Id))
                .Find(_movie.Url, _noteId));
        }

        [Fact]
        public void TheAdderGivesTheUsersEntryForAMovieOrAddsANewOne()
        {
            // The user is never saved, so the adder works only on the object passed in through the
            // "user" override.
            var user = new UserConversations { Id = NewId() };
            var existing = new MovieLiked { Link = _movie.Url };
            user.MoviesLiked.Add(existing);
            var adder = Resolve<IMovieLikedAdderProvider>(null, new ParameterOverride("user", user));
            var other = AddMovie();

            // Assert.Same requires the existing instance itself, not an equal copy.
            Assert.Same(existing, adder.GetMovie(_movie));
            var added = adder.GetMovie(other);
            Assert.Equal(other.Url, added.Link);
            // A new entry is appended after the existing ones and is not placed first.
            Assert.Equal(new[] { existing, added }, user.MoviesLiked);
        }

        [Fact]
        public void AMissingNoteOrCommentIdThrowsAndChangesNothing()
        {
            var noter = Noter(MovieElementNoterType.Category);
            noter.Note(_noteId, 1, "first");
            var comment = noter.AddCommentToNote(_noteId, "fan", "hello");

            // Each call names an unknown note, comment or reply id, and each is expected to throw
            // KeyNotFoundException.
            Assert.Throws<KeyNotFoundException>(() => noter.AddCommentToNote(Guid.NewGuid(), "fan", "lost"));
            Assert.Throws<KeyNotFoundException>(() => noter.LikeComment(_noteId, Guid.NewGuid(), "fan"));
            Assert.Throws<KeyNotFoundException>(() => noter.AddCommentToComment(_noteId, Guid.NewGuid(), "fan", "lost"));
            Assert.Throws<KeyNotFoundException>(() => noter.RemoveCommentFromComment(_noteId, comment.Id, Guid.NewGuid()));

            // Reloading shows that the failed calls left no like and no reply, and no stray
            // comment.
            var saved = Assert.Single(CategoryNote().Comments);
            Assert.Equal(comment.Id, saved.Id);
            Assert.Empty(saved.Likes);
            Assert.Empty(saved.Comments);
        }

        [Fact]
        public void ALikeThenADislikeFromOneUserLeavesTheIdInOneList()
        {
            var noter = Noter(MovieElementNoterType.Category);
            noter.Note(_noteId, 1, "first");
            var comment = noter.AddCommentToNote(_noteId, "fan", "hello");

            // Trace for the note: two likes from "fan" leave Likes as {fan}. The dislike then
            // moves it, giving (0, 1). On the comment, a dislike followed by a like gives (1, 0).
            noter.LikeNote(_noteId, "fan");
            noter.LikeNote(_noteId, "fan");
            noter.DisLikeNote(_noteId, "fan");
            noter.DisLikeComment(_noteId, comment.Id, "fan");
            noter.LikeComment(_noteId, comment.Id, "fan");

            var note = CategoryNote();
            Assert.Equal((0, 1), (note.Likes.Count, note.DisLikes.Count));
            Assert.Equal((1, 0), (note.Comments[0].Likes.Count, note.Comments[0].DisLikes.Count));
        }

        /// <summary>
        /// Both overrides are passed by parameter name. The type's name picks the registration,
        /// either Category or Actor.
        /// </summary>
        private IMovieElementNoter Noter(MovieElementNoterType type) =>
            Resolve<IMovieElementNoter>(type.ToString(), new ParameterOverride("identifier", _user.Id), new ParameterOverride("link", _movie.Url));

        private UserConversations LoadUser() => Resolve<IUserProvider>().GetUsers(new[] { _user.Id }).Single();

        /// <summary>
        /// Throws unless the user has exactly one entry for the movie and that entry holds exactly
        /// one category note.
        /// </summary>
        private ElementBaseLiked CategoryNote() => LoadUser().MoviesLiked.Single(a => a.Link == _movie.Url).CategoryNotes.Single();
    }
}
