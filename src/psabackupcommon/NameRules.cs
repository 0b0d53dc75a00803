using System.Text.RegularExpressions;

namespace psabackupcommon
{
    /// <summary>
    /// Checks of the names a dump holds.
    /// </summary>
    public static class NameRules
    {
        private const string Atom = @"[A-Za-z0-9!#$%&'*+/=?^_`{|}~-]+";
        private const string Label = @"[A-Za-z0-9](?:[A-Za-z0-9-]*[A-Za-z0-9])?";

        private static readonly Regex s_email = new Regex(
            "^" + Atom + @"(?:\." + Atom + ")*@" + Label + @"(?:\." + Label + @")*\z");

        /// <summary>
        /// True for local-part@domain, the local part dot-separated atoms, the domain dot-separated
        /// labels.
        /// </summary>
        public static bool IsCorrectEmailName(string name)
        {
            return name != null && s_email.IsMatch(name);
        }
    }
}
