/*
 * Each test deletes the saved-settings registry key and builds a fresh main form, so test runs are
 * made serial for the whole assembly. The start-up test then checks the language lists and the
 * menu text. The From list must begin with "Detect language" and leave out both Chinese variants.
 * The To list must have no detect entry and no plain "Chinese", but must include "Chinese
 * (Traditional)".
 */
using System.Linq;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GoogleTranslator.Tests
{
    public class StartTests
    {
        /// <summary>
        /// The main form as Program.Main builds it, with no saved settings in the test's HOME.
        /// </summary>
        public static GoogleTranslator NewMainForm()
        {
            // Passing false means a missing key raises no error, so every run starts the
            // constructor with no stored settings.
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\RenraLor", false);
            return new GoogleTranslator();
        }

        [Fact]
        public void StartFillsTheListsAndLabelsTheMenusFromTheEnglishFile()
        {
            GoogleTranslator form = NewMainForm();
            object[] from = form.cbFromLanguage.Items.Cast<object>().ToArray();
            object[] to = form.cbToLanguage.Items.Cast<object>().ToArray();

            Assert.Equal("Detect language", from[0]);
            Assert.DoesNotContain("Chinese (Simplified)", from);
            Assert.DoesNotContain("Chinese (Traditional)", from);
            Assert.DoesNotContain("Detect language", to);
            Assert.DoesNotContain("Chinese", to);
            Assert.Contains("Chinese (Traditional)", to);
            Assert.Equal("Translate", form.mnTranslate.Text);
        }
    }
}
