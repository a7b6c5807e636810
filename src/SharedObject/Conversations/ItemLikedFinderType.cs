namespace Common.SharedObject.Conversations
{
    /// <summary>
    /// Member names act as container keys for the finders: by a user's identifier or by a loaded
    /// user, over role notes or category notes.
    /// </summary>
    public enum ItemLikedFinderType
    {
        IdentifierRoleLiked,
        UserRoleLiked,
        IdentifierMovieItem,
        UserMovieItem
    }
}
