using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace GoogleTranslator
{
    /// <summary>
    /// An interface language file, Languages\&lt;language&gt;.ini beside the program, read into
    /// its sections.
    /// </summary>
    public class IniFile : Dictionary<string, IniSection>
    {
        public static readonly string LanguagesFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Languages");

        private string FileName;

        public IniFile(string language)
        {
            FileName = Path.Combine(LanguagesFolder, language + ".ini");
        }
        /// <summary>
        /// A "[Name]" line starts a section; every other line goes to that section.
        /// </summary>
        public void Load()
        {
            IniSection section = null;
            foreach (string line in File.ReadAllLines(FileName, Encoding.UTF8))
            {
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    section = new IniSection();
                    Add(line.Substring(1, line.Length - 2), section);
                }
                else
                {
                    section.Add(line);
                }
            }
        }
        public string[] GetKeys(string section)
        {
            return new List<string>(this[section].Keys).ToArray();
        }
        public string[] GetValues(string section)
        {
            return new List<string>(this[section].Values).ToArray();
        }
        /// <summary>
        /// Maps each value of the section to its key, e.g. a language's display name to its code.
        /// </summary>
        public Dictionary<string, string> GetDict(string section)
        {
            Dictionary<string, string> dict = new Dictionary<string, string>();
            foreach (KeyValuePair<string, string> p in this[section])
                dict.Add(p.Value, p.Key);

            return dict;
        }
    }
}
