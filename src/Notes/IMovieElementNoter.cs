/*
 * Defines the operations on a noted movie element: creating a note with a degree, adding a
 * description, liking or disliking it, and threading comments under the note and under its
 * comments, each with its own likes, dislikes and removals. The two implementations registered in
 * the container, keyed Category and Actor, are both built from two strings.
 */
using Common.SharedObject;
using System;
using System.Runtime.Serialization;

namespace Common.Notes
{
    public interface IMovieElementNoter
    {
        /// <summary>
        /// Only Note takes a nullable element ID plus a pattern with params arguments; every other
        /// member takes non-nullable Guids.
        /// </summary>
        void Note(Guid? elementId,
                int degree,
                string pattern,
                params object[] args);

        void AddDescriptionToNote(Guid elementId,
                                string description);

        void LikeNote(Guid elementId,
                    string liker);

        void DisLikeNote(Guid elementId,
                     string liker);

        LocalComment AddCommentToNote(Guid elementId,
                                string commentator,
                                string comment);

        void RemoveCommentFromNote(Guid commentParentId,
                                Guid commentId);

        void LikeComment(Guid elementId,
                        Guid commentId,
                        string liker);

        void DisLikeComment(Guid elementId,
                            Guid commentId,
                            string liker);

        LocalComment AddCommentToComment(Guid elementId,
                                        Guid commentId,
                                        string commentator,
                                        string comment);

        void RemoveCommentFromComment(Guid elementId,
                                    Guid commentParentId,
                                    Guid commentId);
    }

    /// <summary>
    /// Names serialize through EnumMember and also key the noter registrations in the container.
    /// </summary>
    [DataContract]
    public enum MovieElementNoterType
    {
        [EnumMember]
        Category,
        [EnumMember]
        Actor
    }
}
