/*
 * These tests drive the main form through its menus against a local TranslateServer stub used as
 * an HTTP proxy. Each test starts the stub, builds a clean form through StartTests.NewMainForm and
 * points the proxy settings at the stub's port. It then compares the output box with the expected
 * text and stops the stub in finally. One test enters the proxy through the settings window with
 * credentials. The other writes the static Settings fields directly.
 */
using TranslateStub;
using Xunit;

namespace GoogleTranslator.Tests
{
    public class TranslateTests
    {
        /// <summary>
        /// Languages are chosen by their item text, so the strings passed in must match list
        /// entries exactly.
        /// </summary>
        private static string Translate(GoogleTranslator form, string from, string to, string text)
        {
            form.cbFromLanguage.SelectedItem = from;
            form.cbToLanguage.SelectedItem = to;
            form.txtTranslate.Text = text;
            form.mnTranslate.PerformClick();
            return form.txtTranslated.Text;
        }

        [Fact]
        public void TranslatesThroughTheProxySetInTheSettingsWindow()
        {
            // The stub's credentials match those typed into the settings window below, and its
            // port is read back from server.Port after Start.
            TranslateServer server = new TranslateServer(0, "user", "secret");
            server.Start();
            try
            {
                GoogleTranslator form = StartTests.NewMainForm();
                // The settings window is opened through its menu first, and only then is it read
                // from form.loc.SettingsForm.
                form.mnSettings.PerformClick();
                SettingsForm settings = form.loc.SettingsForm;
                settings.chkUseProxy.Checked = true;
                settings.txtProxyHost.Text = "127.0.0.1";
                settings.txtProxyPort.Text = server.Port.ToString();
                settings.txtProxyLogin.Text = "user";
                settings.txtProxyPass.Text = "secret";
                // Clicking Save applies the typed proxy values before the translation runs.
                settings.mnSave.PerformClick();

                Assert.Equal("gut Hund\r\ngroß Haus", Translate(form, "English", "German", "good dog\r\nbig house"));
            }
            finally
            {
                server.Stop();
            }
        }

        [Fact]
        public void ResultTakesTheFormOfTheAnswer()
        {
            TranslateServer server = new TranslateServer(0, null, null);
            server.Start();
            try
            {
                GoogleTranslator form = StartTests.NewMainForm();
                // These static fields are shared state across tests, which is one reason the
                // assembly runs its tests one at a time.
                Settings.useProxy = true;
                Settings.proxyHost = "127.0.0.1";
                Settings.proxyPort = server.Port;
                Settings.proxyLogin = null;

                // Detect language adds a "Source language" line, and the quotes and angle brackets
                // come back unchanged.
                Assert.Equal("the \"<Haus>\"\r\nSource language: English",
                    Translate(form, "Detect language", "German", "the \"<house>\""));
                // A single word from a fixed source language comes back with a dictionary section
                // grouped by part of speech.
                Assert.Equal("Translation:  Wasser\r\n\r\nDictionary:\r\nNoun:\r\nWasser.\r\n\r\nVerb:\r\ngießen.",
                    Translate(form, "English", "German", "water"));
                Assert.Equal("Translation:  Hund\r\nSource language: English\r\n\r\nDictionary:\r\nNoun:\r\nHund.",
                    Translate(form, "Detect language", "German", "dog"));
                Assert.Equal("בלכ לודג\r\nבוט", Translate(form, "English", "Hebrew", "big dog\r\ngood"));

                // Translating empty input leaves the previous result in the output box.
                form.txtTranslate.Text = "";
                form.mnTranslate.PerformClick();
                Assert.Equal("בלכ לודג\r\nבוט", form.txtTranslated.Text);

                Assert.Equal("gut & groß + 100%", Translate(form, "English", "German", "good & big + 100%"));
            }
            finally
            {
                server.Stop();
            }
        }
    }
}
