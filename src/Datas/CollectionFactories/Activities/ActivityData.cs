using System;
using System.Runtime.Serialization;
using Common.Core.Activities.Models;

namespace Common.Datas.CollectionFactories.Activities
{
    /// <summary>
    /// One stored activity of a user's feed. Each subclass sets its Type, which keys its response
    /// builder.
    /// </summary>
    [DataContract]
    public class ActivityData
    {
        [DataMember]
        public string Id { get; set; }

        /// <summary>
        /// The user whose feed holds the activity.
        /// </summary>
        [DataMember]
        public string UserId { get; set; }

        [DataMember]
        public DateTime Date { get; set; }

        [DataMember]
        public ActivityModelType Type { get; set; }
    }
}
