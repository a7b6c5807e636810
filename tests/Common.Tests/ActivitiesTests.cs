/*
 * Tests the activity feed builders against a store that each test instance fills afresh. The
 * constructor adds three users and a movie holding a comment with one reply. It makes a category
 * note and an actor note, each with a comment and a reply, through noters resolved from the
 * container. It then inserts six activity records for the noter, dated one minute apart. The tests
 * read feeds through IAllActivitiesBuilder and IMovieCommentActivitiesBuilder and check order,
 * skipping, filtering by movie, and that records pointing at a missing comment, note, movie or
 * user are left out and logged. AddUser, AddMovie, NewId, Resolve and Logs come from Store.
 */
using System;
using System.Linq;
using Common.Core.Activities;
using Common.Core.Activities.Models;
using Common.Datas.CollectionFactories;
using Common.Datas.CollectionFactories.Activities;
using Common.Notes;
using Common.SharedObject;
using Common.SharedObject.Cinemas;
using Common.SharedObject.Conversations;
using Unity.Resolution;
using Xunit;
using static Common.Tests.Store;

namespace Common.Tests
{
    /// <summary>
    /// The noter's feed holds one activity of each kind on one movie: comments on the movie, on
    /// the noter's category and actor notes, and replies to each.
    /// </summary>
    public class ActivitiesTests
    {
        /// <summary>
        /// _noter owns the notes and the feed being read.
        /// </summary>
        private readonly UserConversations _noter = AddUser();
        /// <summary>
        /// _commentator writes the first-level comments.
        /// </summary>
        private readonly UserConversations _commentator = AddUser();
        /// <summary>
        /// _replier writes the replies.
        /// </summary>
        private readonly UserConversations _replier = AddUser();
        private readonly LocalComment _movieComment;
        private readonly Cinema _movie;
        /// <summary>
        /// The note ids are fixed up front; Note creates notes with these ids because no note has
        /// them yet.
        /// </summary>
        private readonly Guid _categoryNote = Guid.NewGuid(), _roleNote = Guid.NewGuid();
        private readonly LocalComment _categoryComment, _categoryReply, _roleComment, _roleReply;
        /// <summary>
        /// Save moves _date forward one minute per record, so later records always have later
        /// dates; the feed order checked below depends on this.
        /// </summary>
        private DateTime _date = DateTime.Now;

        public ActivitiesTests()
        {
            // The movie comment and its reply are put straight into the movie's Comments, not
            // through a noter.
            _movieComment = new LocalComment { Id = Guid.NewGuid(), Commentator = _commentator.Id };
            _movieComment.Comments.Add(new LocalComment { Id = Guid.NewGuid(), Commentator = _replier.Id });
            _movie = AddMovie(a => a.Comments.Add(_movieComment));
            (_categoryComment, _categoryReply) = NoteWithReply(MovieElementNoterType.Category, _categoryNote);
            (_roleComment, _roleReply) = NoteWithReply(MovieElementNoterType.Actor, _roleNote);

            // The six records are saved in this order, from oldest to newest. Newest first, the
            // feed lists them reversed: the role reply at index 0 and the movie comment last.
            Save(_noter, new CommentOnMovieData { MovieId = _movie.Id, CommentatorId = _commentator.Id, CommentId = _movieComment.Id });
            Save(_noter, new CommentOnCategoryNoteData { MovieId = _movie.Id, CommentatorId = _commentator.Id, CategoryNoterId = _noter.Id, CategoryNoteId = _categoryNote, CommentId = _categoryComment.Id });
            Save(_noter, new CommentOnRoleNoteData { MovieId = _movie.Id, CommentatorId = _commentator.Id, RoleNoterId = _noter.Id, RoleNote = _roleNote, CommentId = _roleComment.Id });
            Save(_noter, new ReactionOnCommentMovieData { MovieId = _movie.Id, CommentParentId = _movieComment.Id, CommentatorParentId = _commentator.Id, ReactionId = _movieComment.Comments[0].Id, ReactionUserId = _replier.Id });
            Save(_noter, new ReactionOnCommentCategoryData { MovieId = _movie.Id, CategoryNoterId = _noter.Id, CategoryNoteId = _categoryNote, CommentParentId = _categoryComment.Id, CommentatorParentId = _commentator.Id, ReactionId = _categoryReply.Id, ReactionUserId = _replier.Id });
            Save(_noter, new ReactionOnCommentRoleNoteData { MovieId = _movie.Id, RoleNoterId = _noter.Id, RoleNoteId = _roleNote, CommentParentId = _roleComment.Id, CommentatorParentId = _commentator.Id, ReactionId = _roleReply.Id, ReactionUserId = _replier.Id });
        }

        [Fact]
        public void AUsersFeedHoldsEveryKindNewestFirstAndPaged()
        {
            // Skipping 0 and taking 10 covers all six records.
            var feed = Resolve<IAllActivitiesBuilder>().GetActivityDatas(_noter.Id, 0, 10);

            // Comparing sorted names means the feed holds each ActivityModelType member exactly
            // once, no more and no fewer.
            Assert.Equal(Enum.GetValues(typeof(ActivityModelType)).Cast<ActivityModelType>().Select(a => a.ToString()).OrderBy(a => a),
                         feed.Select(a => a.Type.ToString()).OrderBy(a => a));
            // The last item is the oldest record, the first one saved.
            var onMovie = Assert.IsType<CommentOnMovieResponse>(feed.Last());
            Assert.Equal((_movieComment.Id, _movie.Title, _commentator.Name), (onMovie.Comment.Id, onMovie.Movie.Title, onMovie.Commentator.Name));
            // The movie in the response comes without comments, though the stored movie has one.
            Assert.Empty(onMovie.Movie.Comments);
            // Index 4 is the second record saved.
            var onCategory = Assert.IsType<CommentOnCategoryNoteResponse>(feed[4]);
            Assert.Equal((_categoryComment.Id, _categoryNote, _noter.Name), (onCategory.Comment.Id, onCategory.CategoryNote.Id, onCategory.CategoryNoter.Name));
            var onRole = Assert.IsType<CommentOnRoleNoteResponse>(feed[3]);
            Assert.Equal((_roleComment.Id, _roleNote), (onRole.Comment.Id, onRole.RoleNote.Id));
            var replyOnMovie = Assert.IsType<ReactionOnCommentMovieResponse>(feed[2]);
            Assert.Equal((_movieComment.Comments[0].Id, _replier.Name), (replyOnMovie.Reaction.Id, replyOnMovie.ReactionUser.Name));
            var replyOnCategory = Assert.IsType<ReactionOnCommentCategoryNoteResponse>(feed[1]);
            // CommentatorParentUser is the author of the parent comment, _commentator, not the
            // replier.
            Assert.Equal((_categoryReply.Id, _commentator.Name), (replyOnCategory.Reaction.Id, replyOnCategory.CommentatorParentUser.Name));
            var replyOnRole = Assert.IsType<ReactionOnCommentRoleNoteResponse>(feed[0]);
            // RoleNoter resolves to the user who owns the role note, _noter.
            Assert.Equal((_roleReply.Id, _noter.Name), (replyOnRole.Reaction.Id, replyOnRole.RoleNoter.Name));

            // Arguments 1 and 2 match Skip(1).Take(2), so the second argument counts records to
            // skip, not pages.
            var page = Resolve<IAllActivitiesBuilder>().GetActivityDatas(_noter.Id, 1, 2);
            Assert.Equal(feed.Skip(1).Take(2).Select(a => a.Type), page.Select(a => a.Type));
        }

        [Fact]
        public void AMoviesFeedHoldsOnlyThatMoviesActivities()
        {
            // The other movie has its own comment, and its activity is dated after the six in the
            // constructor.
            var comment = new LocalComment { Id = Guid.NewGuid(), Commentator = _replier.Id };
            var other = AddMovie(a => a.Comments.Add(comment));
            Save(_noter, new CommentOnMovieData { MovieId = other.Id, CommentatorId = _replier.Id, CommentId = comment.Id });
            var builder = Resolve<IMovieCommentActivitiesBuilder>();

            // Filtering by the other movie's id gives exactly its one record.
            var onOther = Assert.IsType<CommentOnMovieResponse>(Assert.Single(builder.GetActivities(_noter.Id, other.Id, 0, 10)));
            Assert.Equal(comment.Id, onOther.Comment.Id);
            // All six constructor records belong to _movie.
            Assert.Equal(6, builder.GetActivities(_noter.Id, _movie.Id, 0, 10).Count);
            // Skipping 4 of 6 leaves 2.
            Assert.Equal(2, builder.GetActivities(_noter.Id, _movie.Id, 4, 10).Count);
        }

        [Fact]
        public void AnActivityWhoseCommentOrNoteIsGoneIsLeftOutAndLogged()
        {
            // A fresh owner, so its feed holds only the three records saved below.
            var owner = AddUser();
            var goneComment = Guid.NewGuid();
            var goneNote = Guid.NewGuid();
            // This comment id is never stored on the movie.
            Save(owner, new CommentOnMovieData { MovieId = _movie.Id, CommentatorId = _commentator.Id, CommentId = goneComment });
            // The comment id is real, but the note id is never stored.
            Save(owner, new CommentOnCategoryNoteData { MovieId = _movie.Id, CommentatorId = _commentator.Id, CategoryNoterId = _noter.Id, CategoryNoteId = goneNote, CommentId = _categoryComment.Id });
            Save(owner, new CommentOnMovieData { MovieId = _movie.Id, CommentatorId = _commentator.Id, CommentId = _movieComment.Id });

            var feed = Resolve<IAllActivitiesBuilder>().GetActivityDatas(owner.Id, 0, 10);

            // Only the third record, whose comment exists, survives.
            Assert.Equal(_movieComment.Id, Assert.IsType<CommentOnMovieResponse>(Assert.Single(feed)).Comment.Id);
            // Each check is a substring match, so the text must match the builder's log message
            // word for word.
            Assert.Contains(Logs.Logs, a => a.Contains($"{goneComment} but related comment does longer exist"));
            Assert.Contains(Logs.Logs, a => a.Contains($"{goneNote} exist but related categoryNote does longer exist"));
        }

        [Fact]
        public void AnActivityWhoseMovieOrUserIsGoneIsLeftOutWithItsErrorLogged()
        {
            var owner = AddUser();
            // Neither id is ever stored.
            string goneMovie = NewId(), goneUser = NewId();
            Save(owner, new CommentOnMovieData { MovieId = goneMovie, CommentatorId = _commentator.Id, CommentId = _movieComment.Id });
            Save(owner, new ReactionOnCommentMovieData { MovieId = _movie.Id, CommentParentId = _movieComment.Id, CommentatorParentId = _commentator.Id, ReactionId = _movieComment.Comments[0].Id, ReactionUserId = goneUser });
            // The only valid record, so it is the one that must survive.
            Save(owner, new CommentOnRoleNoteData { MovieId = _movie.Id, CommentatorId = _commentator.Id, RoleNoterId = _noter.Id, RoleNote = _roleNote, CommentId = _roleComment.Id });

            var feed = Resolve<IAllActivitiesBuilder>().GetActivityDatas(owner.Id, 0, 10);

            Assert.Equal(_roleComment.Id, Assert.IsType<CommentOnRoleNoteResponse>(Assert.Single(feed)).Comment.Id);
            Assert.Contains(Logs.Logs, a => a.Contains($"movie with {goneMovie} does longer exist"));
            Assert.Contains(Logs.Logs, a => a.Contains($"user with {goneUser} does longer exist"));
        }

        [Fact]
        public void TheFactoryGivesANewRecordEachTime()
        {
            var factory = Resolve<IActivityFactory>();

            // Two calls in a row must give records with different ids.
            Assert.NotEqual(factory.Create().Id, factory.Create().Id);
        }

        private (LocalComment comment, LocalComment reply) NoteWithReply(MovieElementNoterType type, Guid noteId)
        {
            // Resolves the registration named after the type member, overriding identifier and
            // link so that the noter writes to _noter's entry for _movie.Url.
            var noter = Resolve<IMovieElementNoter>(type.ToString(), new ParameterOverride("identifier", _noter.Id), new ParameterOverride("link", _movie.Url));
            // The note is absent, so it is created with noteId, degree 3 and text "noted" (a
            // pattern with no placeholders).
            noter.Note(noteId, 3, "noted");
            var comment = noter.AddCommentToNote(noteId, _commentator.Id, "a comment");
            // The reply goes under the comment just added, and both are returned with the ids the
            // noter gave them.
            return (comment, noter.AddCommentToComment(noteId, comment.Id, _replier.Id, "a reply"));
        }

        private void Save(UserConversations owner, ActivityData activity)
        {
            // Save overwrites the id, owner and date of the record it is given.
            activity.Id = NewId();
            activity.UserId = owner.Id;
            activity.Date = _date = _date.AddMinutes(1);
            // Records go straight into the ActivityData collection and bypass every builder.
            CollectionFactory.GetCollection<ActivityData>().Insert(activity);
        }
    }
}
