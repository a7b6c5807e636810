/*
 * Lists the two states of an invitation, Invited and Registered, as data contract members.
 */
using System.Runtime.Serialization;

namespace Common.SharedObject.Conversations.Contacts
{
    [DataContract]
    public enum UserInvitedProgressType
    {
        [EnumMember]
        Invited,
        [EnumMember]
        Registered
    }
}
