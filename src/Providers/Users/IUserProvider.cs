using Common.SharedObject.Conversations;
using System.Collections.Generic;

namespace Common.Providers.Users
{
    public interface IUserProvider
    {
        /// <summary>
        /// Returns the stored users among the ids; an unknown id is left out.
        /// </summary>
        IEnumerable<UserConversations> GetUsers(IEnumerable<string> ids);
    }
}
