/*
 * Saves a user by upserting it into the collection that CollectionFactory returns for
 * UserConversations.
 */
using Common.Datas.CollectionFactories;
using Common.SharedObject.Conversations;

namespace Common.Updaters.Users
{
    public class UserUpdater : IUserUpdater
    {
        // methods.............
        public void Update(UserConversations user) => CollectionFactory.GetCollection<UserConversations>().Upsert(user);
    }
}
