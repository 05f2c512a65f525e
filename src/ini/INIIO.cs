using System;
using System.Collections.Generic;
using System.IO;
using System.Net.NetworkInformation;
using System.Text;

namespace ini
{
    /// <summary>
    /// Reads and writes INI files in managed code, in the manner of the Windows profile calls, and
    /// pings a device. INI files are read and written as UTF-8. A path may be written with
    /// backslashes, such as @".\appConfig.ini"; a relative path stays relative to the working
    /// directory.
    /// </summary>
    public static class INIIO
    {
        /// <summary>
        /// The program's folder, set by the form's constructor.
        /// </summary>
        public static string startpath;

        /// <summary>
        /// Sets key=val in [section], replacing the value in place, and adds the section, the key
        /// or the file where missing. Returns 0 when the file could not be written, else 1.
        /// </summary>
        public static long WritePrivateProfileString(string section, string key, string val, string filePath)
        {
            try
            {
                string path = LocalPath(filePath);
                List<string> lines = File.Exists(path) ? new List<string>(File.ReadAllLines(path, Encoding.UTF8)) : new List<string>();
                int start = FindSection(lines, section);
                if (start < 0)
                {
                    lines.Add("[" + section + "]");
                    lines.Add(key + "=" + val);
                }
                else
                {
                    int end = SectionEnd(lines, start);
                    int at = FindKey(lines, start + 1, end, key);
                    if (at >= 0)
                    {
                        lines[at] = key + "=" + val;
                    }
                    else
                    {
                        // The new key goes after the section's last non-blank line.
                        while (end > start + 1 && lines[end - 1].Trim().Length == 0)
                            end--;
                        lines.Insert(end, key + "=" + val);
                    }
                }
                File.WriteAllLines(path, lines, new UTF8Encoding(false));
                return 1;
            }
            catch (IOException)
            {
                return 0;
            }
            catch (UnauthorizedAccessException)
            {
                return 0;
            }
        }

        /// <summary>
        /// The value of key in [section], trimmed, or def when the file, the section or the key is
        /// missing.
        /// </summary>
        public static string GetPrivateProfileString(string section, string key, string def, string filePath)
        {
            string path = LocalPath(filePath);
            if (!File.Exists(path))
                return def;
            List<string> lines = new List<string>(File.ReadAllLines(path, Encoding.UTF8));
            int start = FindSection(lines, section);
            if (start < 0)
                return def;
            int at = FindKey(lines, start + 1, SectionEnd(lines, start), key);
            return at < 0 ? def : lines[at].Substring(lines[at].IndexOf('=') + 1).Trim();
        }

        /// <summary>
        /// True when the address answers an echo request within a second; false otherwise, also
        /// for text that is no address. Never throws.
        /// </summary>
        public static bool ping(string address)
        {
            // Mono takes empty text for this machine's own name.
            if (string.IsNullOrWhiteSpace(address))
                return false;
            try
            {
                using (Ping p = new Ping())
                {
                    return p.Send(address, 1000).Status == IPStatus.Success;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        private static string LocalPath(string filePath)
        {
            return filePath.Replace('\\', Path.DirectorySeparatorChar);
        }

        private static bool IsSection(string line)
        {
            string t = line.Trim();
            return t.StartsWith("[") && t.EndsWith("]");
        }

        private static int FindSection(List<string> lines, string section)
        {
            for (int i = 0; i < lines.Count; i++)
            {
                string t = lines[i].Trim();
                if (IsSection(t) && string.Equals(t.Substring(1, t.Length - 2).Trim(), section, StringComparison.OrdinalIgnoreCase))
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// The index of the first line after the section that starts at start.
        /// </summary>
        private static int SectionEnd(List<string> lines, int start)
        {
            int end = start + 1;
            while (end < lines.Count && !IsSection(lines[end]))
                end++;
            return end;
        }

        private static int FindKey(List<string> lines, int from, int to, string key)
        {
            for (int i = from; i < to; i++)
            {
                int eq = lines[i].IndexOf('=');
                if (eq > 0 && string.Equals(lines[i].Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase))
                    return i;
            }
            return -1;
        }
    }
}
