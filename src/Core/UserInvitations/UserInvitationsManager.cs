using System;
using System.Collections.Generic;
using System.Linq;
using Common.Containers;
using Common.SharedObject.Conversations;
using Common.SharedObject.Conversations.Contacts;
using Common.Updaters.Users;
using Unity;

namespace Common.Core.UserInvitations
{
    /// <summary>
    /// Keeps one invitation per identifier on the user and saves the user after each change.
    /// </summary>
    public class UserInvitationsManager : IUserInvitationsManager
    {
        // methods.............
        public void AddNewInvitation(UserConversations user, string userIdentifier)
        {
            if (user.Invitations.All(a => a.Identifier != userIdentifier))
            {
                user.Invitations.Add(new UserInvited
                {
                    Identifier = userIdentifier,
                    Status = UserInvitedProgressType.Invited,
                    Date = DateTime.Now
                });
            }
            Save(user);
        }

        /// <summary>
        /// Throws when the identifier was never invited by the user.
        /// </summary>
        public void UpdateUserInvitedStatus(UserConversations user, string userIdentifier, UserInvitedProgressType type)
        {
            var invitation = user.Invitations.FirstOrDefault(a => a.Identifier == userIdentifier)
                             ?? throw new KeyNotFoundException($"{userIdentifier} was never invited by {user.Id}");
            invitation.Status = type;
            Save(user);
        }

        private static void Save(UserConversations user) => UnityContainerCommon.GetContainer().Resolve<IUserUpdater>().Update(user);
    }
}
