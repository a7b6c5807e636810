/*
 * Base data contract for all activity responses. The KnownType list lets DataContractSerializer
 * send and rebuild the six derived responses through a base-typed reference, and Type tells
 * clients which one they received.
 */
using System;
using System.Runtime.Serialization;

namespace Common.Core.Activities.Models
{
    [DataContract]
    [Serializable]
    [KnownType(typeof(CommentOnMovieResponse))]
    [KnownType(typeof(CommentOnCategoryNoteResponse))]
    [KnownType(typeof(CommentOnRoleNoteResponse))]
    [KnownType(typeof(ReactionOnCommentCategoryNoteResponse))]
    [KnownType(typeof(ReactionOnCommentMovieResponse))]
    [KnownType(typeof(ReactionOnCommentRoleNoteResponse))]
    public class ActivityResponse
    {
        [DataMember]
        public ActivityModelType Type { get; set; }
    }
}
