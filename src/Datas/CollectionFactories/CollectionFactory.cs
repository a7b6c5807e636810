using System;
using LiteDB;

namespace Common.Datas.CollectionFactories
{
    /// <summary>
    /// Opens the one LiteDB database of the process on first use, from the connection string in
    /// the COMMON_DATABASE environment variable (Common.db when it is not set).
    /// </summary>
    public static class CollectionFactory
    {
        // Constants.............
        public const string DatabaseVariable = "COMMON_DATABASE";

        // fields .............
        private static readonly Lazy<LiteDatabase> Database = new Lazy<LiteDatabase>(() =>
            new LiteDatabase(Environment.GetEnvironmentVariable(DatabaseVariable) ?? "Common.db"));

        // methods.............
        /// <summary>
        /// The collection is named after the type; subclasses are stored through their base.
        /// </summary>
        public static ILiteCollection<T> GetCollection<T>() => Database.Value.GetCollection<T>();
    }
}
