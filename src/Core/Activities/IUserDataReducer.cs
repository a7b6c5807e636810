/*
 * Takes a UserConversations and returns a UserConversations through a single method.
 */
using Common.SharedObject.Conversations;

namespace Common.Core.Activities
{
    public interface IUserDataReducer
    {
        UserConversations GetUser(UserConversations user);
    }
}
