using System;

namespace Common.Datas.CollectionFactories.Activities
{
    public class ActivityFactory : IActivityFactory
    {
        // methods.............
        /// <summary>
        /// A new record with its own id, dated now.
        /// </summary>
        public ActivityData Create() => new ActivityData { Id = Guid.NewGuid().ToString(), Date = DateTime.Now };
    }
}
