/*
 * Tests IniFile.Load by writing a temporary .ini into the Languages folder and deleting it in
 * finally, even when Load throws. The expected results cover keys in file order, values that
 * contain further equal signs, the reversed value-to-key map, and a line without an equal sign.
 */
using System;
using System.IO;
using Xunit;

namespace GoogleTranslator.Tests
{
    public class IniFileTests
    {
        private static IniFile Load(string name, string text)
        {
            string path = Path.Combine(IniFile.LanguagesFolder, name + ".ini");
            File.WriteAllText(path, text);
            try
            {
                IniFile ini = new IniFile(name);
                ini.Load();
                return ini;
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void SectionsKeepTheirLinesInFileOrder()
        {
            // "url=a=b" expects the key to end at the first equal sign. The blank line must not
            // become a key.
            IniFile ini = Load("ParseRules", "[A]\nurl=a=b\n\nzh=Chinese\n[B]\nkey=value\n");

            Assert.Equal("a=b", ini["A"]["url"]);
            Assert.Equal(new[] { "url", "zh" }, ini.GetKeys("A"));
            Assert.Equal(new[] { "a=b", "Chinese" }, ini.GetValues("A"));
            Assert.Equal("zh", ini.GetDict("A")["Chinese"]);
            Assert.Equal("value", ini["B"]["key"]);
        }

        [Fact]
        public void LineWithoutEqualSignIsRefused()
        {
            Assert.Throws<Exception>(() => Load("NoEquals", "[A]\nkey\n"));
        }
    }
}
