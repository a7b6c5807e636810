using Common.SharedObject.Conversations;

namespace Common.Updaters.Users
{
    public interface IUserUpdater
    {
        /// <summary>
        /// Saves the user, adding it when it is not stored yet.
        /// </summary>
        void Update(UserConversations user);
    }
}
