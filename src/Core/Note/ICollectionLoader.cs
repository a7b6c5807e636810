/*
 * Pairs the award and category loader kinds with an image lookup by name.
 */
namespace Common.Core.Note
{
    public enum CollectionLoaderType
    {
        Award,
        Category
    }
    public interface ICollectionLoader
    {
        string GetImage(string name);

    }
}
