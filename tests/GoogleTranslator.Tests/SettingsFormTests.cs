/*
 * Opens SettingsForm through the main window's Settings menu. The tests check that Save relabels
 * the main window, applies the font and stores values that LoadSettings reads back, and that
 * Cancel changes neither the window nor Settings.
 */
using System;
using System.Drawing;
using Xunit;

namespace GoogleTranslator.Tests
{
    public class SettingsFormTests
    {
        [Fact]
        public void SaveAppliesAndStoresFontAndLanguage()
        {
            GoogleTranslator form = StartTests.NewMainForm();
            form.cbFromLanguage.SelectedItem = "English";
            form.cbToLanguage.SelectedItem = "German";
            form.mnSettings.PerformClick();
            // The dialog opened by mnSettings is reached through loc.SettingsForm.
            SettingsForm settings = form.loc.SettingsForm;
            Assert.Equal("Interface language:", settings.lblLanguage.Text);

            settings.cbFont.Text = "DejaVu Serif";
            settings.nudSize.Value = 12;
            settings.cbStyle.Text = "Italic";
            settings.cbLanguage.Text = "Russian";
            settings.mnSave.PerformClick();

            // The pair stays English to German, but after Save its names and the menu texts must
            // appear in Russian.
            Assert.Equal("Перевести", form.mnTranslate.Text);
            Assert.Equal("Вырезать", form.ctxmnCut.Text);
            Assert.Equal("Английский", form.cbFromLanguage.SelectedItem);
            Assert.Equal("Немецкий", form.cbToLanguage.SelectedItem);
            Assert.Equal(new Font("DejaVu Serif", 12, FontStyle.Italic), form.txtTranslated.Font);
            // Reloading shows the values were written to the store, not only set in memory.
            Settings.LoadSettings();
            Assert.Equal("DejaVu Serif", Settings.fontName);
            Assert.Equal(12f, Convert.ToSingle(Settings.fontSize));
            Assert.Equal(FontStyle.Italic, Settings.fontStyle);
            Assert.Equal("Russian", Settings.language);

            // A newly opened dialog must itself be in Russian. Saving English afterwards must
            // bring back the English menu texts.
            form.mnSettings.PerformClick();
            Assert.Equal("Язык интерфейса:", form.loc.SettingsForm.lblLanguage.Text);
            form.loc.SettingsForm.cbLanguage.Text = "English";
            form.loc.SettingsForm.mnSave.PerformClick();
            Assert.Equal("Translate", form.mnTranslate.Text);
        }

        [Fact]
        public void CancelChangesNothing()
        {
            GoogleTranslator form = StartTests.NewMainForm();
            Font font = form.txtTranslate.Font;
            form.mnSettings.PerformClick();
            SettingsForm settings = form.loc.SettingsForm;
            settings.nudSize.Value = 20;
            settings.cbLanguage.Text = "Russian";
            settings.mnCancel.PerformClick();

            Assert.Equal(font, form.txtTranslate.Font);
            Assert.Equal("Translate", form.mnTranslate.Text);
            // Cancel never assigned fontSize, so it stays null, as it was at start.
            Assert.Null(Settings.fontSize);
            Assert.Equal("English", Settings.language);
        }
    }
}
