/*
 * Reads and writes Windows-style profile files ([section] headers and key=value lines) in managed
 * code, in Encoding.Default. Section and key names match without regard to case. A missing file,
 * section or key reads as the default; a null key removes the whole section, a null value removes
 * the key, and a write creates the file and the section when they are missing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace assistant
{
    public class IniFile
    {
        private string path;

        public IniFile(string path)
        {
            this.path = path;
        }

        public string Read(string section, string key)
        {
            return Read(section, key, "");
        }

        public string Read(string section, string key, string def)
        {
            List<string> lines = readLines();
            int start = findSection(lines, section);
            if (start < 0)
                return def;
            int index = findKey(lines, start, sectionEnd(lines, start), key);
            if (index < 0)
                return def;
            return lines[index].Substring(lines[index].IndexOf('=') + 1).Trim();
        }

        public void Write(string section, string key, string value)
        {
            List<string> lines = readLines();
            int start = findSection(lines, section);
            if (key == null)
            {
                if (start >= 0)
                    lines.RemoveRange(start, sectionEnd(lines, start) - start);
            }
            else
            {
                if (start < 0)
                {
                    if (value == null)
                        return;
                    lines.Add("[" + section + "]");
                    start = lines.Count - 1;
                }
                int end = sectionEnd(lines, start);
                int index = findKey(lines, start, end, key);
                if (value == null)
                {
                    if (index >= 0)
                        lines.RemoveAt(index);
                }
                else if (index >= 0)
                    lines[index] = key + "=" + value;
                else
                    lines.Insert(end, key + "=" + value);
            }
            File.WriteAllLines(path, lines, Encoding.Default);
        }

        private List<string> readLines()
        {
            if (!File.Exists(path))
                return new List<string>();
            return new List<string>(File.ReadAllLines(path, Encoding.Default));
        }

        private static bool isSection(string line)
        {
            line = line.Trim();
            return line.StartsWith("[") && line.EndsWith("]");
        }

        private static int findSection(List<string> lines, string section)
        {
            for (int i = 0; i < lines.Count; i++)
            {
                if (isSection(lines[i]) && string.Equals(lines[i].Trim().Trim('[', ']').Trim(), section, StringComparison.OrdinalIgnoreCase))
                    return i;
            }
            return -1;
        }

        //段落结束位置：段内最后一个非空行之后
        private static int sectionEnd(List<string> lines, int start)
        {
            int end = start + 1;
            for (int i = start + 1; i < lines.Count && !isSection(lines[i]); i++)
            {
                if (lines[i].Trim() != "")
                    end = i + 1;
            }
            return end;
        }

        private static int findKey(List<string> lines, int start, int end, string key)
        {
            for (int i = start + 1; i < end; i++)
            {
                int eq = lines[i].IndexOf('=');
                if (eq > 0 && string.Equals(lines[i].Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase))
                    return i;
            }
            return -1;
        }
    }
}
