/*
 * Reads and writes key=value lines in INI sections by rewriting the whole file as text. Section
 * and key names match case-insensitively, and lines starting with ';' are never taken as keys.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace velvoTix
{
    //INI文件读写类
    public class ClsOperateIni
    {
        public string path;

        public ClsOperateIni(string INIPath)
        {
            path = INIPath;
        }

        //写INI文件
        public void IniWriteValue(string Section, string Key, string Value)
        {
            // Replaces the key inside the first matching section; otherwise it appends the section
            // if missing and inserts the key after the section's last non-blank line. Example:
            // with [Type], Version=1.0, a blank line and [Other], writing Type/Name stops at
            // [Other], steps back over the blank line and inserts Name right after Version.
            List<string> lines = File.Exists(path) ? new List<string>(File.ReadAllLines(path, Encoding.Default)) : new List<string>();
            int sectionLine = -1, end = lines.Count;
            for (int i = 0; i < lines.Count; i++)
            {
                string t = lines[i].Trim();
                if (t.StartsWith("[") && t.EndsWith("]"))
                {
                    if (sectionLine >= 0) { end = i; break; }
                    if (string.Equals(t.Substring(1, t.Length - 2).Trim(), Section, StringComparison.OrdinalIgnoreCase))
                        sectionLine = i;
                }
                else if (sectionLine >= 0 && KeyOf(t) != null && string.Equals(KeyOf(t), Key, StringComparison.OrdinalIgnoreCase))
                {
                    // The line takes the caller's spelling of the key.
                    lines[i] = Key + "=" + Value;
                    File.WriteAllLines(path, lines.ToArray(), Encoding.Default);
                    return;
                }
            }
            if (sectionLine < 0)
            {
                lines.Add("[" + Section + "]");
                end = lines.Count;
            }
            while (end > sectionLine + 1 && lines[end - 1].Trim() == "")
                end--;
            lines.Insert(end, Key + "=" + Value);
            File.WriteAllLines(path, lines.ToArray(), Encoding.Default);
        }

        //读取INI文件, 没有时返回空串
        public string IniReadValue(string Section, string Key)
        {
            if (!File.Exists(path))
                return "";
            bool inSection = false;
            // Every section with that name is searched, not only the first; the first matching key
            // wins and its value is trimmed.
            foreach (string line in File.ReadAllLines(path, Encoding.Default))
            {
                string t = line.Trim();
                if (t.StartsWith("[") && t.EndsWith("]"))
                    inSection = string.Equals(t.Substring(1, t.Length - 2).Trim(), Section, StringComparison.OrdinalIgnoreCase);
                else if (inSection && KeyOf(t) != null && string.Equals(KeyOf(t), Key, StringComparison.OrdinalIgnoreCase))
                    return t.Substring(t.IndexOf('=') + 1).Trim();
            }
            return "";
        }

        private static string KeyOf(string line)
        {
            int i = line.IndexOf('=');
            // null for lines without '=', lines starting with '=', and ';' comments.
            return i > 0 && !line.StartsWith(";") ? line.Substring(0, i).Trim() : null;
        }
    }
}
