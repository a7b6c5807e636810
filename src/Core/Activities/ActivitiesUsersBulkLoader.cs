/*
 * Bulk-loads users for activity responses. Load fetches the requested users from the
 * container-resolved user provider in one call, and GetEntityItem looks up single users in that
 * cached list, so Load has to be called first.
 */
using System.Collections.Generic;
using System.Linq;
using Common.Containers;
using Common.Providers.Users;
using Common.SharedObject.Conversations;
using Unity;

namespace Common.Core.Activities
{
    public class ActivitiesUsersBulkLoader : IActivitiesBulkLoader
    {
        // Constants.............
        // fields .............
        private readonly IUserProvider _userProvider;

        // data members........
        private List<UserConversations> _users;

        // Constructors........

        public ActivitiesUsersBulkLoader()
        {
            _userProvider = UnityContainerCommon.GetContainer().Resolve<IUserProvider>();
        }

        // properties..........
        public ActivityEntityType Type => ActivityEntityType.User;

        // methods.............
        public IActivitiesBulkLoader Load(IEnumerable<string> userids)
        {
            // Duplicate ids are removed first, and ToList materializes the result so that Find can
            // search it many times.
            _users = _userProvider.GetUsers(userids.Distinct()).ToList();
            return this;
        }

        /// <summary>
        /// Yields null when no loaded user matches, and the builders then throw.
        /// </summary>
        public IActivityEntityItem GetEntityItem(string entityId) => _users.Find(a => a.Id == entityId);
    }
}
