/*
 * Loads a language INI file, copies its texts onto the controls of the main and settings forms,
 * and fills the main form's language lists and fonts from Settings. InitializeLocalization must
 * run first because both other methods read ini, and the caller sets MainForm and SettingsForm
 * beforehand. LocalizeForm skips a form left null, whereas LoadLanguagesList requires MainForm.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace GoogleTranslator
{
    public class Localization
    {
        /// <summary>
        /// Shared by both fill methods and null until InitializeLocalization runs.
        /// </summary>
        public IniFile ini;

        public GoogleTranslator MainForm;
        public SettingsForm SettingsForm;
        public void InitializeLocalization(string language)
        {
            // Replaces any previously loaded file, so a later LocalizeForm call uses the new
            // texts.
            ini = new IniFile(language);
            ini.Load();
        }
        public void LocalizeForm()
        {

            if (MainForm != null)
            {
                MainForm.mnExit.Text = ini["MainForm"]["mnExit"];
                MainForm.mnMenu.Text = ini["MainForm"]["mnMenu"];
                MainForm.mnSettings.Text = ini["MainForm"]["mnSettings"];
                MainForm.mnSwitch.Text = ini["MainForm"]["mnSwitch"];
                MainForm.mnTranslate.Text = ini["MainForm"]["mnTranslate"];
                MainForm.ctxmnCut.Text = ini["MainForm"]["ctxmnCut"];
                MainForm.ctxmnCopy.Text = ini["MainForm"]["ctxmnCopy"];
                MainForm.ctxmnPaste.Text = ini["MainForm"]["ctxmnPaste"];
                MainForm.ctxmnCutTranslated.Text = ini["MainForm"]["ctxmnCutTranslated"];
                MainForm.ctxmnCopyTranslated.Text = ini["MainForm"]["ctxmnCopyTranslated"];
                MainForm.ctxmnPasteTranslated.Text = ini["MainForm"]["ctxmnPasteTranslated"];
                MainForm.ctxmnCopyAllTranslated.Text = ini["MainForm"]["ctxmnCopyAllTranslated"];
                MainForm.ctxmnSaveToFile.Text = ini["MainForm"]["ctxmnSaveToFile"];
            }
            if (SettingsForm != null)
            {
                SettingsForm.mnCancel.Text = ini["SettingsForm"]["mnCancel"];
                SettingsForm.mnSave.Text = ini["SettingsForm"]["mnSave"];
                SettingsForm.tbFont.Text = ini["SettingsForm"]["tbFont"];
                SettingsForm.tbAbout.Text = ini["SettingsForm"]["tbAbout"];
                SettingsForm.tbLanguage.Text = ini["SettingsForm"]["tbLanguage"];
                SettingsForm.lblFont.Text = ini["SettingsForm"]["lblFont"];
                SettingsForm.lblLanguage.Text = ini["SettingsForm"]["lblLanguage"];
                SettingsForm.lblSize.Text = ini["SettingsForm"]["lblSize"];
                SettingsForm.lblStyle.Text = ini["SettingsForm"]["lblStyle"];
                SettingsForm.lblProxyHost.Text = ini["SettingsForm"]["lblProxyHost"];
                SettingsForm.lblProxyPort.Text = ini["SettingsForm"]["lblProxyPort"];
                SettingsForm.lblProxyLogin.Text = ini["SettingsForm"]["lblProxyLogin"];
                SettingsForm.lblProxyPass.Text = ini["SettingsForm"]["lblProxyPass"];
                SettingsForm.chkUseProxy.Text = ini["SettingsForm"]["chkUseProxy"];
                SettingsForm.tbProxy.Text = ini["SettingsForm"]["tbProxy"];
                SettingsForm.btnICanHelp.Text = ini["SettingsForm"]["btnICanHelp"];
                SettingsForm.lblAuthor.Text = ini["SettingsForm"]["lblAuthor"];
                // The author name comes from the Info section rather than the SettingsForm
                // section.
                SettingsForm.lblAuthorName.Text = ini["Info"]["Author"];
            }
        }
        public void LoadLanguagesList()
        {
            // Both lists are cleared first so that a repeat call doesn't duplicate entries.
            MainForm.cbFromLanguage.Items.Clear();
            MainForm.cbToLanguage.Items.Clear();

            string[] values = ini.GetValues("Languages");
            string[] keys = ini.GetKeys("Languages");
            int count = values.Length;
            // keys[i] and values[i] are read as a pair, so the two arrays must share order and
            // length. The source list leaves out zh-TW and zh-CN, and the target list leaves out
            // the first entry and zh, so the same language can sit at different indices in the two
            // boxes.
            for (int i = 0; i < count; i++)
            {
                if (keys[i] != "zh-TW" && keys[i] != "zh-CN")
                    MainForm.cbFromLanguage.Items.Add(values[i]);
                if (i > 0 && keys[i] != "zh")
                    MainForm.cbToLanguage.Items.Add(values[i]);
            }

            // keySet holds the saved selection as "from:to" box indices; for example "3:5" selects
            // index 3 in the source list and 5 in the target list, and with nothing saved both
            // start at 0.
            string[] sets = (Settings.keySet == null)
                ? "0:0".Split(':')
                : Settings.keySet.ToString().Split(':');

            MainForm.cbFromLanguage.SelectedIndex = Convert.ToInt32(sets[0]);
            MainForm.cbToLanguage.SelectedIndex = Convert.ToInt32(sets[1]);

            // The font is applied to both text boxes only when all three parts were loaded;
            // fontStyle is already a FontStyle value, converted by Settings.LoadSettings.
            if (Settings.fontName != null && Settings.fontSize != null
                && Settings.fontStyle != null)
            {
                MainForm.txtTranslate.Font = new Font(
                    (string)Settings.fontName,
                    Convert.ToSingle(Settings.fontSize),
                    (FontStyle)Settings.fontStyle);
                MainForm.txtTranslated.Font = new Font(
                    (string)Settings.fontName,
                    Convert.ToSingle(Settings.fontSize),
                    (FontStyle)Settings.fontStyle);
            }
            // The full Languages section, including the codes left out of either list, is handed
            // to the main form.
            MainForm.langDict = ini.GetDict("Languages");
        }
    }
}
