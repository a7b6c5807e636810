using System;
using System.Runtime.Serialization;

namespace Common.SharedObject.Conversations.Contacts
{
    [DataContract]
    public class UserInvited
    {
        /// <summary>
        /// The invited person's identifier, one invitation each.
        /// </summary>
        [DataMember]
        public string Identifier { get; set; }

        [DataMember]
        public UserInvitedProgressType Status { get; set; }

        [DataMember]
        public DateTime Date { get; set; }
    }
}
