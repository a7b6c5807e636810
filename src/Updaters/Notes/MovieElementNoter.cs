/*
 * Each public method wraps its change in a lambda and hands it to Update. Update resolves its
 * services from the Unity container on every call, loads the user and the movie, and gets the
 * user's entry for the movie from IMovieLikedAdderProvider. It passes the subclass's note list to
 * the lambda, then saves the user through IUserUpdater. The only state kept between calls is the
 * two strings, so every call sees freshly loaded data. The methods reach two levels below a note:
 * its comments, and the replies under one of those comments.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common.Containers;
using Common.Factories;
using Common.Notes;
using Common.Providers.Movies;
using Common.Providers.Users;
using Common.SharedObject;
using Common.SharedObject.Conversations;
using Common.Updaters.Users;
using Unity;
using Unity.Resolution;

namespace Common.Updaters.Notes
{
    /// <summary>
    /// Writes a user's notes on the elements of one movie, with their likes, comments and replies.
    /// Every call loads the user, changes the notes the subclass picks in the user's entry for the
    /// movie, and saves the user; an id that is not there throws before anything is saved.
    /// </summary>
    public abstract class MovieElementNoter : IMovieElementNoter
    {
        // fields .............
        private readonly string _identifier;
        private readonly string _link;

        // Constructors........
        /// <summary>
        /// The identifier is the user's id, the link the movie's url.
        /// </summary>
        protected MovieElementNoter(string identifier, string link)
        {
            _identifier = identifier;
            _link = link;
        }

        // methods.............
        public void Note(Guid? elementId, int degree, string pattern, params object[] args) => Update(notes =>
        {
            // The id comparison is lifted, so a null elementId matches no note and gets a fresh
            // Guid. A given id that is not found becomes the id of the new note.
            var note = notes.FirstOrDefault(a => a.Id == elementId);
            if (note == null)
            {
                note = new ElementBaseLiked { Id = elementId ?? Guid.NewGuid() };
                notes.Add(note);
            }
            // On an existing note only Degree and Text are overwritten; Description, likes,
            // dislikes and comments stay.
            note.Degree = degree;
            // For example, pattern "{0} stars" with args 4 gives "4 stars". A FormatException here
            // is raised inside the change, so the user is not saved.
            note.Text = string.Format(pattern, args);
        });

        public void AddDescriptionToNote(Guid elementId, string description) =>
            Update(notes => GetNote(notes, elementId).Description = description);

        public void LikeNote(Guid elementId, string liker) => Update(notes =>
        {
            var note = GetNote(notes, elementId);
            // Liking moves the liker's id out of DisLikes into Likes; DisLikeNote passes the lists
            // the other way round.
            React(note.Likes, note.DisLikes, liker);
        });

        public void DisLikeNote(Guid elementId, string liker) => Update(notes =>
        {
            var note = GetNote(notes, elementId);
            React(note.DisLikes, note.Likes, liker);
        });

        public LocalComment AddCommentToNote(Guid elementId, string commentator, string comment) =>
            Update(notes => AddComment(GetNote(notes, elementId).Comments, commentator, comment));

        /// <summary>
        /// Here commentParentId is the note's id. An unknown comment id throws before anything is
        /// saved; it never yields false.
        /// </summary>
        public void RemoveCommentFromNote(Guid commentParentId, Guid commentId) =>
            Update(notes => RemoveComment(GetNote(notes, commentParentId).Comments, commentId));

        public void LikeComment(Guid elementId, Guid commentId, string liker) => Update(notes =>
        {
            // Only the note's first-level comments are searched, so a reply's id throws
            // KeyNotFoundException.
            var comment = GetComment(GetNote(notes, elementId).Comments, commentId);
            React(comment.Likes, comment.DisLikes, liker);
        });

        public void DisLikeComment(Guid elementId, Guid commentId, string liker) => Update(notes =>
        {
            var comment = GetComment(GetNote(notes, elementId).Comments, commentId);
            React(comment.DisLikes, comment.Likes, liker);
        });

        /// <summary>
        /// The new reply goes into the Comments of a first-level comment and is returned to the
        /// caller.
        /// </summary>
        public LocalComment AddCommentToComment(Guid elementId, Guid commentId, string commentator, string comment) =>
            Update(notes => AddComment(GetComment(GetNote(notes, elementId).Comments, commentId).Comments, commentator, comment));

        public void RemoveCommentFromComment(Guid elementId, Guid commentParentId, Guid commentId) =>
            Update(notes => RemoveComment(GetComment(GetNote(notes, elementId).Comments, commentParentId).Comments, commentId));

        /// <summary>
        /// The notes of the user's entry for the movie that this noter writes to.
        /// </summary>
        protected abstract List<ElementBaseLiked> GetNotes(MovieLiked movie);

        /// <summary>
        /// The user is checked before the movie, so when both are missing the error names the user.
        /// </summary>
        private T Update<T>(Func<List<ElementBaseLiked>, T> change)
        {
            var container = UnityContainerCommon.GetContainer();
            var user = container.Resolve<IUserProvider>().GetUsers(new[] { _identifier }).FirstOrDefault()
                       ?? throw new KeyNotFoundException($"user {_identifier} does not exist");
            // The movie is looked up by its link, the url passed to the constructor.
            var movie = container.Resolve<IMoviesProvider>().GetMovie(_link)
                        ?? throw new KeyNotFoundException($"movie {_link} does not exist");
            // The loaded user goes to the provider through a parameter override named user. Only
            // user is saved below, so a change persists only if the returned entry is part of that
            // object.
            var movieLiked = container.Resolve<IMovieLikedAdderProvider>(new ParameterOverride("user", user)).GetMovie(movie);

            // If change throws, for example from GetNote, the save below is skipped and the loaded
            // user is dropped.
            var result = change(GetNotes(movieLiked));
            // The whole user is upserted, including its changes under other movies.
            container.Resolve<IUserUpdater>().Update(user);
            return result;
        }

        /// <summary>
        /// Adapts an Action to the generic Update by returning null as the object result.
        /// </summary>
        private void Update(Action<List<ElementBaseLiked>> change) => Update<object>(notes =>
        {
            change(notes);
            return null;
        });

        private static ElementBaseLiked GetNote(IEnumerable<ElementBaseLiked> notes, Guid elementId) =>
            notes.FirstOrDefault(a => a.Id == elementId) ?? throw new KeyNotFoundException($"note {elementId} does not exist");

        private static LocalComment GetComment(IEnumerable<LocalComment> comments, Guid commentId) =>
            comments.FirstOrDefault(a => a.Id == commentId) ?? throw new KeyNotFoundException($"comment {commentId} does not exist");

        /// <summary>
        /// GetComment throws first on an unknown id, so Remove always finds its item.
        /// </summary>
        private static bool RemoveComment(List<LocalComment> comments, Guid commentId) => comments.Remove(GetComment(comments, commentId));

        private static LocalComment AddComment(List<LocalComment> comments, string commentator, string text)
        {
            // Every new comment or reply gets a fresh Guid and the local time.
            var comment = new LocalComment { Id = Guid.NewGuid(), Commentator = commentator, Text = text, Date = DateTime.Now };
            comments.Add(comment);
            return comment;
        }

        /// <summary>
        /// Puts the user's id once in one list and takes it off the other.
        /// </summary>
        private static void React(List<string> add, List<string> remove, string liker)
        {
            // The Contains check keeps one copy of an id. For example, with Likes [a] and DisLikes
            // [b], liking by b gives Likes [a, b] and DisLikes []; liking again by a changes
            // nothing.
            if (!add.Contains(liker)) add.Add(liker);
            remove.Remove(liker);
        }
    }
}
