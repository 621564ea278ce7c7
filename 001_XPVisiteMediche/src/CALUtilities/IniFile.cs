using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace CALUtilities
{
    /// <summary>
    /// Reads and writes an INI file ("[SECTION]" lines followed by "key=value" lines). Each write
    /// saves the whole file at once.
    /// </summary>
    public class IniFile
    {
        readonly string path;

        public IniFile(string path) { this.path = path; }

        /// <summary>
        /// A missing file reads as empty, so every getter returns its default and the first write
        /// creates the file.
        /// </summary>
        List<string> Lines() { return File.Exists(path) ? new List<string>(File.ReadAllLines(path)) : new List<string>(); }

        static bool IsSection(string line, out string name)
        {
            string t = line.Trim();
            // A header needs at least two characters: "[]" gives an empty name and a lone "[" is
            // no section. Inner spaces are trimmed, so "[ SCANNER ]" matches SCANNER.
            name = t.Length > 1 && t[0] == '[' && t[t.Length - 1] == ']' ? t.Substring(1, t.Length - 2).Trim() : null;
            return name != null;
        }

        public string GetString(string section, string key, string defaultValue)
        {
            bool inSection = false;
            foreach (string line in Lines())
            {
                // Names match case-insensitively. A repeated header re-enters the section, and the
                // first matching key in the file wins.
                if (IsSection(line, out string name)) { inSection = string.Equals(name, section, StringComparison.OrdinalIgnoreCase); continue; }
                int eq = line.IndexOf('=');
                // eq > 0 skips lines without '=' and lines that start with '=' (an empty key).
                if (inSection && eq > 0 && string.Equals(line.Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase))
                    return line.Substring(eq + 1).Trim();
            }
            return defaultValue;
        }

        public int GetInt(string section, string key, int defaultValue)
        {
            // Missing, empty or non-integer text such as "12a" or "1.5" gives the default.
            return int.TryParse(GetString(section, key, null), NumberStyles.Integer, CultureInfo.InvariantCulture, out int v) ? v : defaultValue;
        }

        public int GetInt32(string section, string key, int defaultValue) { return GetInt(section, key, defaultValue); }

        public bool GetBool(string section, string key, bool defaultValue)
        {
            string v = GetString(section, key, null);
            if (v == null) return defaultValue;
            // Takes "1"/"0" as WriteValue(bool) writes them, and "true"/"false" in any case.
            if (v == "1") return true;
            if (v == "0") return false;
            return bool.TryParse(v, out bool b) ? b : defaultValue;
        }

        public void WriteValue(string section, string key, bool value) { WriteValue(section, key, value ? "1" : "0"); }
        public void WriteValue(string section, string key, DateTime value) { WriteValue(section, key, value.ToString("o", CultureInfo.InvariantCulture)); }

        public DateTime GetDateTime(string section, string key, DateTime defaultValue)
        {
            return DateTime.TryParse(GetString(section, key, null), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out DateTime v) ? v : defaultValue;
        }
        public void WriteValue(string section, string key, int value) { WriteValue(section, key, value.ToString()); }

        public void WriteValue(string section, string key, string value)
        {
            List<string> lines = Lines();
            int sectionAt = -1, end = lines.Count;
            for (int i = 0; i < lines.Count; i++)
            {
                if (IsSection(lines[i], out string name))
                {
                    // Only the first matching section is edited: end stops at the header after it,
                    // so a later duplicate section is left alone.
                    if (sectionAt >= 0) { end = i; break; }
                    if (string.Equals(name, section, StringComparison.OrdinalIgnoreCase)) sectionAt = i;
                }
            }
            string entry = key + "=" + value;
            if (sectionAt < 0)
            {
                lines.Add("[" + section + "]");
                lines.Add(entry);
            }
            else
            {
                int at = -1;
                for (int i = sectionAt + 1; i < end && at < 0; i++)
                {
                    int eq = lines[i].IndexOf('=');
                    if (eq > 0 && string.Equals(lines[i].Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase)) at = i;
                }
                // A new key goes at the end of its section, just before the next header and after
                // any blank lines there.
                if (at >= 0) lines[at] = entry; else lines.Insert(end, entry);
            }
            string folder = Path.GetDirectoryName(path);
            // A bare file name has no folder, so nothing is created and the file is written
            // relative to the working directory.
            if (!string.IsNullOrEmpty(folder)) Directory.CreateDirectory(folder);
            File.WriteAllLines(path, lines);
        }
    }
}
