/*
 * Holds a regex that splits text like "s-0-1050.1.2" into type, set, number, SI and SE groups.
 */
namespace ZALROVO.Utils
{
    internal static class Sercos3IDN
    {
        private const string pattern = "^\\s*(?<type>[spacykmno])?(-(?<set>[0-7])-)?(?<number>[0-9]{1,4})(\\.(?<SI>[0-9]{1,3}))?(\\.(?<SE>[0-9]{1,3}))?\\s*$";
    }
}
