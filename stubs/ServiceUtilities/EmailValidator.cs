// Stand-in for the outside service utility library: only the types the container names, with no members.
namespace Evrifen.Service.Utilities.Emails
{
    public class EmailValidator : IValidator
    {
    }
}
