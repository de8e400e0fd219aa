// Stand-in for System.Data.OleDb / Access over SQLite: rewrites the Access SQL that src
// sends into SQLite, and only that (both databases are SQLite files built from db/*.sql):
//   DELETE * FROM t            -> DELETE FROM t
//   SELECT TOP n ...           -> SELECT ... LIMIT n (at the end of that SELECT)
//   Year(x) / Month(x)         -> CAST(strftime('%Y', x) AS INTEGER) ... (integer affinity,
//                                so Month(fecha)='3' matches March as in Access)
//   #2026/3/5#, '2026/3/5', '2026-03-05', '2026-03-05 10:00:00'
//                              -> '2026-03-05 00:00:00' (every date is kept as this text)
//   '1,234.50'                 -> '1234.50' (Access in es-MX reads it as a number)
//   ? and @name parameters     -> @p0, @p1, ... bound by position, as OLE DB does
// Nothing inside a quoted string is touched except a whole date or number as above.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace System.Data.OleDb
{
    internal static class AccessSql
    {
        internal const string CanonicalDateFormat = "yyyy-MM-dd HH:mm:ss";

        static readonly Regex DateShape = new Regex(@"^\d{4}[-/]\d{1,2}[-/]\d{1,2}( \d{1,2}:\d{2}:\d{2})?$");
        static readonly string[] DateFormats =
        {
            "yyyy/M/d", "yyyy-M-d", "yyyy/M/d H:mm:ss", "yyyy-M-d H:mm:ss",
        };
        static readonly Regex CanonicalDate = new Regex(@"^\d{4}-\d{2}-\d{2} \d{2}:\d{2}:\d{2}$");
        static readonly Regex GroupedNumber = new Regex(@"^-?\d{1,3}(,\d{3})+(\.\d+)?$");

        static readonly Regex DeleteStar = new Regex(@"\bDELETE\s+\*\s*FROM\b", RegexOptions.IgnoreCase);
        static readonly Regex SelectTop = new Regex(@"\bSELECT\s+TOP\s+(\d+)\s+", RegexOptions.IgnoreCase);
        static readonly Regex DatePart = new Regex(@"\b(Year|Month)\s*\(", RegexOptions.IgnoreCase);
        static readonly Regex Placeholder = new Regex("\u0001(\\d+)\u0002");

        internal static string Rewrite(string sql, out int parameterCount)
        {
            var literals = new List<string>();
            var code = new StringBuilder();
            parameterCount = 0;
            int i = 0;
            while (i < sql.Length)
            {
                char ch = sql[i];
                if (ch == '\'')
                {
                    var lit = new StringBuilder();
                    i++;
                    while (i < sql.Length)
                    {
                        if (sql[i] == '\'')
                        {
                            if (i + 1 < sql.Length && sql[i + 1] == '\'') { lit.Append('\''); i += 2; continue; }
                            i++;
                            break;
                        }
                        lit.Append(sql[i++]);
                    }
                    code.Append('\u0001').Append(literals.Count).Append('\u0002');
                    literals.Add(NormalizeLiteral(lit.ToString()));
                }
                else if (ch == '#')
                {
                    int end = sql.IndexOf('#', i + 1);
                    if (end < 0) { code.Append(ch); i++; continue; }
                    string text = sql.Substring(i + 1, end - i - 1).Trim();
                    code.Append('\u0001').Append(literals.Count).Append('\u0002');
                    literals.Add(NormalizeDate(text) ?? text);
                    i = end + 1;
                }
                else if (ch == '?')
                {
                    code.Append("@p").Append(parameterCount++);
                    i++;
                }
                else if (ch == '@' && i + 1 < sql.Length && (char.IsLetterOrDigit(sql[i + 1]) || sql[i + 1] == '_'))
                {
                    i++;
                    while (i < sql.Length && (char.IsLetterOrDigit(sql[i]) || sql[i] == '_')) i++;
                    code.Append("@p").Append(parameterCount++);
                }
                else
                {
                    code.Append(ch);
                    i++;
                }
            }

            string s = DeleteStar.Replace(code.ToString(), "DELETE FROM");
            s = RewriteDateParts(s);
            s = RewriteTop(s);
            return Placeholder.Replace(s, m => "'" + literals[int.Parse(m.Groups[1].Value)].Replace("'", "''") + "'");
        }

        // Innermost first: the last match cannot contain another one.
        static string RewriteDateParts(string s)
        {
            while (true)
            {
                Match last = null;
                foreach (Match m in DatePart.Matches(s)) last = m;
                if (last == null) return s;
                int open = last.Index + last.Length;
                int close = MatchingParen(s, open);
                if (close < 0) return s;
                string fmt = last.Groups[1].Value.ToLowerInvariant() == "year" ? "%Y" : "%m";
                string arg = s.Substring(open, close - open);
                s = s.Substring(0, last.Index) + "CAST(strftime('" + fmt + "', " + arg + ") AS INTEGER)" + s.Substring(close + 1);
            }
        }

        // SELECT TOP n -> LIMIT n at the end of that SELECT (end of text or of its parentheses).
        static string RewriteTop(string s)
        {
            while (true)
            {
                Match last = null;
                foreach (Match m in SelectTop.Matches(s)) last = m;
                if (last == null) return s;
                int from = last.Index + last.Length;
                int end = MatchingParen(s, from);
                if (end < 0) end = s.Length;
                string body = s.Substring(from, end - from).TrimEnd();
                if (body.EndsWith(";")) body = body.Substring(0, body.Length - 1).TrimEnd();
                s = s.Substring(0, last.Index) + "SELECT " + body + " LIMIT " + last.Groups[1].Value + s.Substring(end);
            }
        }

        // Index of the ')' that closes the level open at 'start', or -1.
        static int MatchingParen(string s, int start)
        {
            int depth = 0;
            for (int j = start; j < s.Length; j++)
            {
                if (s[j] == '(') depth++;
                else if (s[j] == ')') { if (depth == 0) return j; depth--; }
            }
            return -1;
        }

        static string NormalizeLiteral(string text)
        {
            string date = NormalizeDate(text);
            if (date != null) return date;
            if (GroupedNumber.IsMatch(text)) return text.Replace(",", "");
            return text;
        }

        // A date written in one of the code's formats, as the canonical text; else null.
        internal static string NormalizeDate(string text)
        {
            if (text == null || !DateShape.IsMatch(text)) return null;
            DateTime d;
            if (DateTime.TryParseExact(text, DateFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out d))
                return d.ToString(CanonicalDateFormat, CultureInfo.InvariantCulture);
            return null;
        }

        internal static bool IsCanonicalDate(string text) { return CanonicalDate.IsMatch(text); }

        internal static DateTime ParseCanonicalDate(string text)
        {
            return DateTime.ParseExact(text, CanonicalDateFormat, CultureInfo.InvariantCulture);
        }

        // The value bound for a parameter: dates as the canonical text.
        internal static object ParameterValue(object value)
        {
            if (value == null) return DBNull.Value;
            if (value is DateTime) return ((DateTime)value).ToString(CanonicalDateFormat, CultureInfo.InvariantCulture);
            string s = value as string;
            if (s != null) return NormalizeDate(s) ?? s;
            return value;
        }
    }
}
