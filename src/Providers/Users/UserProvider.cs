/*
 * Loads users by id from the UserConversations collection. The result keeps the order of the ids,
 * drops any id whose lookup returns null, and is built into a list before returning.
 */
using System.Collections.Generic;
using System.Linq;
using Common.Datas.CollectionFactories;
using Common.SharedObject.Conversations;

namespace Common.Providers.Users
{
    public class UserProvider : IUserProvider
    {
        // methods.............
        public IEnumerable<UserConversations> GetUsers(IEnumerable<string> ids)
        {
            var users = CollectionFactory.GetCollection<UserConversations>();
            return ids.Select(id => users.FindById(id)).Where(a => a != null).ToList();
        }
    }
}
