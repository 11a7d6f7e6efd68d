// A stand-in for the MySqlBackup.NET library, written from this program's callers
// (LinkDataBase.backup and restore): ExportToFile writes the database of the command's
// connection as an SQL file, ImportFromFile runs such a file against that connection.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace MySql.Data.MySqlClient
{
    public class MySqlBackup : IDisposable
    {
        // Each statement in the file is followed by this line, so the importer can split on it;
        // line breaks inside values are escaped, so no value can hold such a line.
        const string Marker = "-- MySqlBackup end of statement --";

        readonly MySqlCommand cmd;

        public MySqlBackup(MySqlCommand cmd)
        {
            this.cmd = cmd;
        }

        /// <summary>
        /// Exports only base tables with their rows and stored functions. The library's export also
        /// writes views, procedures, triggers and events.
        /// </summary>
        public void ExportToFile(string path)
        {
            using (var w = new StreamWriter(path, false, new UTF8Encoding(false)))
            {
                cmd.CommandText = "SELECT DATABASE();";
                string db = Convert.ToString(cmd.ExecuteScalar());
                Write(w, "SET FOREIGN_KEY_CHECKS=0;");
                foreach (string t in Names("SHOW FULL TABLES WHERE Table_type = 'BASE TABLE';", 0))
                {
                    string create = Cell("SHOW CREATE TABLE " + Quote(t) + ";", 1);
                    Write(w, "DROP TABLE IF EXISTS " + Quote(t) + ";");
                    Write(w, create + ";");
                    cmd.CommandText = "SELECT * FROM " + Quote(t) + ";";
                    using (MySqlDataReader r = cmd.ExecuteReader())
                    {
                        string head = "INSERT INTO " + Quote(t) + " VALUES ";
                        var sb = new StringBuilder();
                        while (r.Read())
                        {
                            sb.Append(sb.Length == 0 ? head : ",").Append('(');
                            for (int i = 0; i < r.FieldCount; i++)
                            {
                                sb.Append(i == 0 ? "" : ",").Append(Literal(r.GetValue(i)));
                            }
                            sb.Append(')');
                            if (sb.Length > 1000000) { Write(w, sb + ";"); sb.Clear(); }
                        }
                        if (sb.Length > 0) Write(w, sb + ";");
                    }
                }
                cmd.Parameters.AddWithValue("@db", db);
                List<string> functions = Names("SHOW FUNCTION STATUS WHERE Db = @db;", 1);
                cmd.Parameters.Clear();
                foreach (string f in functions)
                {
                    // The definer is left out so that another account can restore the function.
                    string create = Regex.Replace(Cell("SHOW CREATE FUNCTION " + Quote(f) + ";", 2), @"DEFINER=`[^`]*`@`[^`]*`\s*", "");
                    Write(w, "DROP FUNCTION IF EXISTS " + Quote(f) + ";");
                    Write(w, create);
                }
                Write(w, "SET FOREIGN_KEY_CHECKS=1;");
            }
        }

        /// <summary>
        /// Reads only files written by ExportToFile, because statements are split on the marker
        /// line. The library's importer parses ordinary SQL dump files and their delimiters.
        /// </summary>
        public void ImportFromFile(string path)
        {
            foreach (string s in File.ReadAllText(path, Encoding.UTF8).Split(new[] { "\n" + Marker + "\n" }, StringSplitOptions.None))
            {
                if (s.Trim().Length == 0) continue;
                cmd.CommandText = s.Trim();
                cmd.ExecuteNonQuery();
            }
        }

        public void Dispose()
        {
        }

        static void Write(StreamWriter w, string statement)
        {
            w.Write(statement + "\n" + Marker + "\n");
        }

        static string Quote(string name)
        {
            return "`" + name.Replace("`", "``") + "`";
        }

        List<string> Names(string sql, int col)
        {
            cmd.CommandText = sql;
            var list = new List<string>();
            using (MySqlDataReader r = cmd.ExecuteReader())
            {
                while (r.Read()) list.Add(r.GetString(col));
            }
            return list;
        }

        string Cell(string sql, int col)
        {
            cmd.CommandText = sql;
            using (MySqlDataReader r = cmd.ExecuteReader())
            {
                r.Read();
                object v = r.GetValue(col);
                return v is byte[] b ? Encoding.UTF8.GetString(b) : Convert.ToString(v);
            }
        }

        static string Literal(object v)
        {
            switch (v)
            {
                case DBNull _: return "NULL";
                case bool b: return b ? "1" : "0";
                case byte[] bytes: return bytes.Length == 0 ? "''" : "0x" + BitConverter.ToString(bytes).Replace("-", "");
                case double d: return d.ToString("R", CultureInfo.InvariantCulture);
                case float f: return f.ToString("R", CultureInfo.InvariantCulture);
                case DateTime dt: return "'" + dt.ToString("yyyy-MM-dd HH:mm:ss.ffffff", CultureInfo.InvariantCulture) + "'";
                case TimeSpan ts: return "'" + (ts < TimeSpan.Zero ? "-" : "") + (long)ts.Duration().TotalHours + ts.Duration().ToString(@"\:mm\:ss\.ffffff", CultureInfo.InvariantCulture) + "'";
                case sbyte _: case byte _: case short _: case ushort _: case int _: case uint _: case long _: case ulong _: case decimal _:
                    return Convert.ToString(v, CultureInfo.InvariantCulture);
                default:
                    return "'" + MySqlHelper.EscapeString(Convert.ToString(v, CultureInfo.InvariantCulture)).Replace("\r", "\\r").Replace("\n", "\\n") + "'";
            }
        }
    }
}
