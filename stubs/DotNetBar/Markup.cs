// Stand-in for DevComponents.DotNetBar (UI library, not served by any registry): text markup shown as plain text.
using System.Net;
using System.Text.RegularExpressions;

namespace DevComponents.DotNetBar
{
    internal static class MarkupText
    {
        /// <summary>Line breaks become new lines, other tags are dropped, entities decoded.</summary>
        public static string ToPlain(string p_strMarkup)
        {
            if (string.IsNullOrEmpty(p_strMarkup) || p_strMarkup.IndexOf('<') < 0)
                return p_strMarkup;
            string l_strText = Regex.Replace(p_strMarkup, @"<br\s*/?>", "\n", RegexOptions.IgnoreCase);
            l_strText = Regex.Replace(l_strText, @"<[^>]*>", "");
            return WebUtility.HtmlDecode(l_strText);
        }
    }
}
