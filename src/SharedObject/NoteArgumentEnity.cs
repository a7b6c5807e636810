/*
 * Declares NoteArgumentEnity, a data contract class with no members.
 */
using System.Runtime.Serialization;

namespace Common.SharedObject
{
    [DataContract]
    public class NoteArgumentEnity
    {
    }
}
