/*
 * Records a new invitation a user sends to an identifier, and updates that invited identifier's
 * status with a progress type.
 */
using Common.SharedObject.Conversations;
using Common.SharedObject.Conversations.Contacts;

namespace Common.Core.UserInvitations
{
    public interface IUserInvitationsManager
    {
        void AddNewInvitation(UserConversations user, string userIdentifier);
        void UpdateUserInvitedStatus(UserConversations user, string userIdentifier, UserInvitedProgressType type);
    }
}
