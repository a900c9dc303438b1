// Stand-in for the hidden string table of ArbitrageDB and for the protector's start-up hook.
// The real table is not in the source and stays hidden: every lookup returns the placeholder
// "$" + index (e.g. "$9414"), so labels, paths, markers and keys show their numbers. Nothing here
// decodes or guesses a value.
namespace Resources2
{
    public class StringTable
    {
        public static string mkFuciWU99(int index) => "$" + index;

        public static string Get(int index) => mkFuciWU99(index);

        public static string GetString(int index) => mkFuciWU99(index);
    }
}

namespace Strings
{
    internal class ResourceLookup : Resources2.StringTable
    {
    }
}

namespace Bootstrap2
{
    internal static class Startup
    {
        // The protector's start-up hook: it restores nothing here and does nothing.
        internal static void CmjZTCezJeSSd()
        {
        }
    }
}
