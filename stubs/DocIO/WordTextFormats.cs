// Stand-in for Syncfusion.DocIO.DLS.WordDocument, continued: .rtf and .html read as plain text
// ('\n' between paragraphs, '\t' between table cells).
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace Syncfusion.DocIO.DLS
{
    public partial class WordDocument
    {
        private static readonly HashSet<string> RtfSkippedGroups = new HashSet<string>
        {
            "fonttbl", "colortbl", "stylesheet", "info", "pict", "object", "fldinst", "listtable",
            "listoverridetable", "rsidtbl", "generator", "themedata", "colorschememapping", "datastore",
            "latentstyles", "header", "headerl", "headerr", "headerf", "footer", "footerl", "footerr", "footerf"
        };

        private static readonly Dictionary<string, string> RtfSymbols = new Dictionary<string, string>
        {
            ["par"] = "\n", ["line"] = "\n", ["row"] = "\n", ["sect"] = "\n", ["page"] = "\n",
            ["tab"] = "\t", ["cell"] = "\t", ["emdash"] = "\u2014", ["endash"] = "\u2013", ["bullet"] = "\u2022",
            ["lquote"] = "\u2018", ["rquote"] = "\u2019", ["ldblquote"] = "\u201C", ["rdblquote"] = "\u201D"
        };

        /// <summary>
        /// This stub reads RTF as plain text only, dropping fonts, styles, pictures, headers and
        /// footers, which DocIO's RTF import keeps in the document.
        /// </summary>
        private static string RtfToText(byte[] rtf)
        {
            var sb = new StringBuilder();
            var groups = new Stack<bool>();
            bool skip = false;
            Encoding encoding = Encoding.GetEncoding(1252);
            int unicodeFallback = 1, toDrop = 0;

            void Emit(string s)
            {
                if (skip)
                    return;
                if (toDrop > 0)
                    toDrop--;
                else
                    sb.Append(s);
            }

            int i = 0;
            while (i < rtf.Length)
            {
                char c = (char)rtf[i++];
                if (c == '{')
                {
                    groups.Push(skip);
                }
                else if (c == '}')
                {
                    skip = groups.Count > 0 && groups.Pop();
                }
                else if (c != '\\')
                {
                    if (c != '\r' && c != '\n')
                        Emit(c.ToString());
                }
                else if (i < rtf.Length && char.IsLetter((char)rtf[i]))
                {
                    int start = i;
                    while (i < rtf.Length && char.IsLetter((char)rtf[i]))
                        i++;
                    string word = Encoding.ASCII.GetString(rtf, start, i - start);
                    start = i;
                    if (i < rtf.Length && rtf[i] == '-')
                        i++;
                    while (i < rtf.Length && char.IsDigit((char)rtf[i]))
                        i++;
                    int.TryParse(Encoding.ASCII.GetString(rtf, start, i - start), out int param);
                    if (i < rtf.Length && rtf[i] == ' ')
                        i++;

                    if (RtfSkippedGroups.Contains(word))
                        skip = true;
                    else if (RtfSymbols.TryGetValue(word, out string symbol))
                        Emit(symbol);
                    else if (word == "u")
                    {
                        Emit(((char)(param < 0 ? param + 65536 : param)).ToString());
                        toDrop = skip ? 0 : unicodeFallback;
                    }
                    else if (word == "uc")
                        unicodeFallback = param;
                    else if (word == "ansicpg")
                        encoding = Encoding.GetEncoding(param);
                }
                else if (i < rtf.Length)
                {
                    char symbol = (char)rtf[i++];
                    if (symbol == '\'' && i + 2 <= rtf.Length)
                    {
                        byte value = System.Convert.ToByte(Encoding.ASCII.GetString(rtf, i, 2), 16);
                        i += 2;
                        Emit(encoding.GetString(new[] { value }));
                    }
                    else if (symbol == '*')
                        skip = true;
                    else if (symbol == '~')
                        Emit("\u00A0");
                    else if (symbol == '\\' || symbol == '{' || symbol == '}')
                        Emit(symbol.ToString());
                    else if (symbol == '\r' || symbol == '\n')
                        Emit("\n");
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// This stub likewise reduces HTML to plain text, losing formatting and images that DocIO's
        /// HTML import keeps.
        /// </summary>
        private static string HtmlToText(string html)
        {
            const RegexOptions options = RegexOptions.IgnoreCase | RegexOptions.Singleline;
            html = Regex.Replace(html, @"<!--.*?-->|<(head|script|style)\b.*?</\1\s*>", "", options);
            html = Regex.Replace(html, @"\s+", " ");
            html = Regex.Replace(html, @"</?(p|div|br|h[1-6]|li|ul|ol|dl|dt|dd|tr|table|blockquote|pre|hr|section|article|header|footer|body)\b[^>]*>", "\n", options);
            html = Regex.Replace(html, @"</t[dh]\s*>", "\t", options);
            html = Regex.Replace(html, @"<[^>]*>", "");
            return WebUtility.HtmlDecode(html);
        }
    }
}
