/*
 * Holds one INI section as a key-to-value dictionary, filled from raw "key=value" lines.
 */
using System;
using System.Collections.Generic;

namespace GoogleTranslator
{
    public class IniSection : Dictionary<string, string>
    {
        public void Add(string line)
        {
            if (line.Length == 0)
                return;

            // Splits at the first equals sign only, so "a=b=c" gives key "a" and value "b=c"; a
            // repeated key makes Dictionary.Add throw.
            int PosEquals = line.IndexOf('=');
            if (PosEquals != -1)
            {
                Add(line.Substring(0, PosEquals), line.Substring(PosEquals + 1, line.Length - PosEquals - 1));
                return;
            }
            else
            {
                throw new Exception("Keys must have an equal sign.");
            }
        }
        public string ToString(string key)
        {
            // Rebuilds the line form of one entry.
            return key + "=" + this[key];
        }
        public bool HasKey(string key)
        {
            foreach (KeyValuePair<string, string> p in this)
            {
                if (p.Key == key)
                    return true;
            }

            return false;
        }
    }
}
