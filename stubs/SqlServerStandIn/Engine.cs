// Stand-in for SQL Server, not the real server: runs the library's T-SQL on one in-memory SQLite database,
// rewriting first the few T-SQL forms that SQLite does not take, and keeping the procedures the schema creates.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;
using SQLitePCL;

namespace SqlServerStandIn
{
    /// <summary>One statement's answer: its columns and rows, or, where Columns is null, the rows it changed.</summary>
    public class Result
    {
        public string[] Columns;
        public char[] Kinds; // per column: 'L' bigint, 'D' datetime, 'S' nvarchar
        public List<object[]> Rows = new List<object[]>();
        public long Count;
    }

    public class Engine
    {
        const RegexOptions Options = RegexOptions.IgnoreCase | RegexOptions.Singleline;
        readonly SqliteConnection db = new SqliteConnection("Data Source=:memory:");
        readonly Dictionary<string, (string[] Names, List<string> Body)> procedures = new Dictionary<string, (string[], List<string>)>(StringComparer.OrdinalIgnoreCase);

        public Engine()
        {
            db.Open();
        }

        /// <summary>Runs a batch; each statement's answer is added to results, up to the one that throws.</summary>
        public void Execute(string batch, Dictionary<string, object> parameters, List<Result> results)
        {
            lock (db)
            {
                Run(Split(batch, ';'), parameters, results);
            }
        }

        void Run(List<string> statements, Dictionary<string, object> vars, List<Result> results)
        {
            Match m = statements.Count == 0 ? Match.Empty : Regex.Match(statements[0], @"^create\s+proc(?:edure)?\s+(\w+)(.*?)\bas\b(.*)$", Options);
            if (m.Success)
            {
                var body = new List<string> { m.Groups[3].Value.Trim() };
                body.AddRange(statements.Skip(1));
                procedures[m.Groups[1].Value] = (Regex.Matches(m.Groups[2].Value, @"@\w+").Select(p => p.Value).ToArray(), body);
                return;
            }
            foreach (string statement in statements)
            {
                if ((m = Regex.Match(statement, @"^exec(?:ute)?\s*\((.*)\)$", Options)).Success)
                {
                    string sql = Convert.ToString(Evaluate(m.Groups[1].Value, vars), CultureInfo.InvariantCulture);
                    Run(Split(sql, ';'), new Dictionary<string, object>(), results);
                }
                else if ((m = Regex.Match(statement, @"^exec(?:ute)?\s+(\w+)(.*)$", Options)).Success)
                {
                    if (!procedures.TryGetValue(m.Groups[1].Value, out var procedure))
                    {
                        throw new InvalidOperationException("Could not find stored procedure '" + m.Groups[1].Value + "'.");
                    }
                    List<string> args = Split(m.Groups[2].Value, ',');
                    var local = new Dictionary<string, object>();
                    // Arguments are bound by position only, so an extra one is dropped and a
                    // missing one stays unset; SQL Server also binds named arguments and rejects a
                    // missing parameter that has no default.
                    for (int i = 0; i < procedure.Names.Length && i < args.Count; i++)
                    {
                        local[procedure.Names[i]] = Evaluate(args[i], vars);
                    }
                    Run(procedure.Body, local, results);
                }
                else if ((m = Regex.Match(statement, @"^declare\s+(@\w+)", Options)).Success)
                {
                    vars[m.Groups[1].Value] = DBNull.Value;
                }
                else if ((m = Regex.Match(statement, @"^set\s+(@\w+)\s*=(.*)$", Options)).Success)
                {
                    vars[m.Groups[1].Value] = Evaluate(m.Groups[2].Value, vars);
                }
                else
                {
                    results.Add(Query(Rewrite(statement), vars));
                }
            }
        }

        /// <summary>The T-SQL forms the library and its schema use, in SQLite's words.</summary>
        static string Rewrite(string sql)
        {
            // In this stub all clients share one SQLite connection, so last_insert_rowid() can see
            // another client's insert, whereas SQL Server keeps @@IDENTITY per session.
            sql = Regex.Replace(sql, @"@@identity", "last_insert_rowid()", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"\w+\s+identity\s*\(\s*\d+\s*,\s*\d+\s*\)", "INTEGER", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"\boffset\s+(\d+)\s+rows?\s+fetch\s+(?:next|first)\s+(\d+)\s+rows?\s+only", "limit $2 offset $1", RegexOptions.IgnoreCase);
            // TOP is rewritten only at the very start of a statement, whereas SQL Server also
            // takes it in subqueries and in UPDATE and DELETE.
            Match top = Regex.Match(sql, @"^select\s+top\s+(\d+)\s", RegexOptions.IgnoreCase);
            return top.Success ? "select " + sql.Substring(top.Length) + " limit " + top.Groups[1].Value : sql;
        }

        object Evaluate(string expression, Dictionary<string, object> vars)
        {
            using (SqliteCommand cmd = Command("select " + expression, vars))
            {
                return cmd.ExecuteScalar();
            }
        }

        Result Query(string sql, Dictionary<string, object> vars)
        {
            var result = new Result();
            int before = raw.sqlite3_total_changes(db.Handle);
            using (SqliteCommand cmd = Command(sql, vars))
            using (SqliteDataReader reader = cmd.ExecuteReader())
            {
                if (reader.FieldCount == 0)
                {
                    result.Count = raw.sqlite3_total_changes(db.Handle) - before;
                    return result;
                }
                int n = reader.FieldCount;
                result.Columns = Enumerable.Range(0, n).Select(reader.GetName).ToArray();
                // the declared type is known only while on a row
                string[] declared = new string[n];
                while (reader.Read())
                {
                    if (result.Rows.Count == 0)
                    {
                        declared = Enumerable.Range(0, n).Select(i => reader.GetDataTypeName(i).ToLowerInvariant()).ToArray();
                    }
                    var row = new object[n];
                    reader.GetValues(row);
                    result.Rows.Add(row);
                }
                result.Kinds = Enumerable.Range(0, n).Select(i => Kind(declared[i] ?? "", result.Rows.Select(r => r[i]).FirstOrDefault(v => v != DBNull.Value))).ToArray();
            }
            return result;
        }

        /// <summary>
        /// Every column is reduced to bigint, datetime or nvarchar. A column whose declared type
        /// has none of the words it checks for, such as a decimal, becomes bigint when its first
        /// non-null value is an integer and text otherwise, whereas SQL Server keeps each column's
        /// own type.
        /// </summary>
        static char Kind(string declared, object first)
        {
            if (declared.Contains("date")) return 'D';
            if (declared.Contains("int")) return 'L';
            if (declared.Contains("char") || declared.Contains("text")) return 'S';
            return first is long ? 'L' : 'S';
        }

        SqliteCommand Command(string sql, Dictionary<string, object> vars)
        {
            SqliteCommand cmd = db.CreateCommand();
            cmd.CommandText = sql;
            foreach (var v in vars)
            {
                cmd.Parameters.AddWithValue(v.Key, v.Value);
            }
            return cmd;
        }

        /// <summary>Splits at sep outside quotes and parentheses and drops -- comments; pieces come trimmed, empty ones left out.</summary>
        static List<string> Split(string text, char sep)
        {
            var pieces = new List<string>();
            var piece = new StringBuilder();
            bool quoted = false;
            int depth = 0;
            for (int i = 0; i <= text.Length; i++)
            {
                char c = i < text.Length ? text[i] : sep;
                if (c == '\'') quoted = !quoted;
                if (!quoted)
                {
                    if (c == '-' && i + 1 < text.Length && text[i + 1] == '-')
                    {
                        while (i + 1 < text.Length && text[i + 1] != '\n') i++;
                        continue;
                    }
                    depth += c == '(' ? 1 : c == ')' ? -1 : 0;
                    if (c == sep && depth == 0)
                    {
                        if (piece.ToString().Trim() != "") pieces.Add(piece.ToString().Trim());
                        piece.Clear();
                        continue;
                    }
                }
                piece.Append(c);
            }
            return pieces;
        }
    }
}
