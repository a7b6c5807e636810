/*
 * Lists the six activity kinds, three comments and three reactions on comments; each name also
 * keys an activity response builder in the container.
 */
using System.Runtime.Serialization;

namespace Common.Core.Activities.Models
{
    [DataContract]
    public enum ActivityModelType
    {
        [EnumMember] CommentOnMovie,
        [EnumMember] CommentOnCategoryNote,
        [EnumMember] CommentOnRoleNote,

        [EnumMember] ReactionOnCommentCategoryNote,
        [EnumMember] ReactionOnCommentMovie,
        [EnumMember] ReactionOnCommentRoleNote

    }
}
