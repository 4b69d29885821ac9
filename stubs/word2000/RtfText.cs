// Stand-in for word2000, the Word 2000 type library: the text of an RTF document, as Word reads it when it
// opens one (formatting, font and colour tables, pictures and other hidden groups dropped).
using System;
using System.Collections.Generic;
using System.Text;

namespace word2000
{
    internal static class RtfText
    {
        private static readonly string[] HiddenGroups =
            { "fonttbl", "colortbl", "stylesheet", "info", "pict", "listtable", "listoverridetable", "header", "footer" };

        internal static string ToPlainText(string rtf)
        {
            if (!rtf.TrimStart().StartsWith("{\\rtf"))
            {
                return rtf;
            }
            StringBuilder text = new StringBuilder();
            Stack<bool> groups = new Stack<bool>();
            bool hidden = false;
            int skipAfterUnicode = 1, pendingSkip = 0;
            Encoding codePage = Encoding.GetEncoding(28591);
            for (int i = 0; i < rtf.Length; i++)
            {
                char c = rtf[i];
                if (c == '{') { groups.Push(hidden); continue; }
                if (c == '}') { hidden = groups.Count > 0 && groups.Pop(); continue; }
                if (c == '\r' || c == '\n') continue;
                if (c != '\\')
                {
                    if (pendingSkip > 0) pendingSkip--;
                    else if (!hidden) text.Append(c);
                    continue;
                }
                if (++i >= rtf.Length) break;
                c = rtf[i];
                if (!char.IsLetter(c))
                {
                    if (c == '*') hidden = true;
                    else if (c == '\'' && i + 2 < rtf.Length)
                    {
                        byte value = Convert.ToByte(rtf.Substring(i + 1, 2), 16);
                        i += 2;
                        if (pendingSkip > 0) pendingSkip--;
                        else if (!hidden) text.Append(codePage.GetString(new byte[] { value }));
                    }
                    else if (!hidden && (c == '\r' || c == '\n')) text.Append('\n');
                    else if (!hidden && c == '~') text.Append('\u00a0');
                    else if (!hidden && (c == '\\' || c == '{' || c == '}')) text.Append(c);
                    continue;
                }
                int start = i;
                while (i < rtf.Length && char.IsLetter(rtf[i])) i++;
                string word = rtf.Substring(start, i - start);
                int numberStart = i;
                if (i < rtf.Length && rtf[i] == '-') i++;
                while (i < rtf.Length && char.IsDigit(rtf[i])) i++;
                int number;
                bool hasNumber = int.TryParse(rtf.Substring(numberStart, i - numberStart), out number);
                if (i >= rtf.Length || rtf[i] != ' ') i--;
                // Control words not handled below are dropped, so the characters Word shows for
                // \emdash, \endash, \bullet or \lquote leave no text here.
                if (Array.IndexOf(HiddenGroups, word) >= 0) hidden = true;
                else if (word == "ansicpg" && hasNumber)
                {
                    try { codePage = Encoding.GetEncoding(number); }
                    catch (Exception) { }
                }
                else if (word == "uc" && hasNumber) skipAfterUnicode = number;
                else if (hidden) continue;
                else if (word == "par" || word == "line") text.Append('\n');
                else if (word == "tab") text.Append('\t');
                else if (word == "u" && hasNumber)
                {
                    text.Append((char)(number < 0 ? number + 65536 : number));
                    pendingSkip = skipAfterUnicode;
                }
            }
            return text.ToString().TrimEnd('\n');
        }
    }
}
