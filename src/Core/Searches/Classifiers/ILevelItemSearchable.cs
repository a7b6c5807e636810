namespace Common.Core.Searches.Classifiers
{
    public interface ILevelItemSearchable
    {
        /// <summary>
        /// The name a query is matched against: a movie's title, a person's name.
        /// </summary>
        string GetSearchableName();
    }
}
