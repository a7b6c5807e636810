/*
 * Gives the tests one way to reach the library's container and to make fresh ids. Movies go
 * straight into their collection and users are saved through IUserUpdater.
 */
using System;
using System.Runtime.CompilerServices;
using Common.Containers;
using Common.Datas.CollectionFactories;
using Common.SharedObject.Cinemas;
using Common.SharedObject.Conversations;
using Common.Updaters.Users;
using NLog;
using NLog.Config;
using NLog.Targets;
using Unity;
using Unity.Resolution;
using Xunit;

// The tests share one in-memory database and one log.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Common.Tests
{
    /// <summary>
    /// Points the library at an in-memory database before first use, keeps its log in memory, and
    /// seeds what no service of the library writes.
    /// </summary>
    internal static class Store
    {
        /// <summary>
        /// The layout keeps each message together with its exception text, so a test can read both
        /// from the log.
        /// </summary>
        internal static readonly MemoryTarget Logs = new MemoryTarget { Layout = "${message} ${exception}" };

        /// <summary>
        /// Runs once as the test module loads, ahead of every test, which is what puts the database
        /// variable in place before first use.
        /// </summary>
        [ModuleInitializer]
        internal static void Initialize()
        {
            Environment.SetEnvironmentVariable(CollectionFactory.DatabaseVariable, ":memory:");
            var config = new LoggingConfiguration();
            config.AddRuleForAllLevels(Logs);
            LogManager.Configuration = config;
        }

        /// <summary>
        /// A null name resolves the default registration. Each override supplies a constructor
        /// argument by parameter name.
        /// </summary>
        internal static T Resolve<T>(string name = null, params ResolverOverride[] overrides) =>
            UnityContainerCommon.GetContainer().Resolve<T>(name, overrides);

        /// <summary>
        /// The "N" format gives 32 hex digits with no hyphens.
        /// </summary>
        internal static string NewId() => Guid.NewGuid().ToString("N");

        internal static Cinema AddMovie(Action<Cinema> fill = null)
        {
            var id = NewId();
            var movie = new Cinema { Id = id, Title = "Movie " + id, Url = "http://movies.test/" + id };
            // fill runs before the insert, so its changes are stored. The Url comes from the id,
            // so every movie's Url is distinct.
            fill?.Invoke(movie);
            CollectionFactory.GetCollection<Cinema>().Insert(movie);
            return movie;
        }

        internal static UserConversations AddUser(Action<UserConversations> fill = null)
        {
            var id = NewId();
            var user = new UserConversations { Id = id, Name = "User " + id };
            fill?.Invoke(user);
            // Users are saved through the updater, not inserted into a collection directly.
            Resolve<IUserUpdater>().Update(user);
            return user;
        }
    }
}
