using Common.SharedObject.Conversations;

namespace Common.Core.Activities
{
    /// <summary>
    /// Keeps only the user's id, name and photo for activity responses.
    /// </summary>
    public class UserDataReducer : IUserDataReducer
    {
        // methods.............
        public UserConversations GetUser(UserConversations user) => new UserConversations { Id = user.Id, Name = user.Name, Photo = user.Photo };
    }
}
