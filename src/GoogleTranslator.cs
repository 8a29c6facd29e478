/*
 * Shows a Windows Forms window that sends the text in the upper box to an online translation
 * endpoint and puts the parsed reply in the lower box. The constructor loads Settings and
 * localizes the form through the Localization object. It also caches the "Languages" section as
 * langDict, which turns the text of a combo box item into a language code for the translate and
 * switch handlers. The translate handler parses two reply shapes: a quoted string, and a bracketed
 * array that also carries dictionary groups. Combo changes write Settings.keySet, and
 * Settings.SaveSettings runs when the form closes.
 */
using System;
using System.IO;
using System.Drawing;
using System.Net;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;

namespace GoogleTranslator
{
    public class GoogleTranslator : System.Windows.Forms.Form
    {
        /// <summary>
        /// Designer container that Dispose releases when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Indexed by the text of a selected combo item, it yields the code sent in the sl and tl
        /// query parameters. Refilled from the ini at the start of each translation.
        /// </summary>
        public Dictionary<string, string> langDict;
        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.MenuItem menuItem2;
        public System.Windows.Forms.TextBox txtTranslate;
        public System.Windows.Forms.TextBox txtTranslated;
        public System.Windows.Forms.MenuItem mnMenu;
        public System.Windows.Forms.MenuItem mnTranslate;
        public System.Windows.Forms.MenuItem mnExit;
        public System.Windows.Forms.MenuItem mnSwitch;
        public System.Windows.Forms.MenuItem mnSettings;
        public System.Windows.Forms.ContextMenu contextMenu1;
        public System.Windows.Forms.ContextMenu contextMenu2;
        public System.Windows.Forms.MenuItem ctxmnCut;
        public System.Windows.Forms.MenuItem ctxmnCopy;
        public System.Windows.Forms.MenuItem ctxmnPaste;
        public System.Windows.Forms.MenuItem ctxmnCopyTranslated;
        public System.Windows.Forms.MenuItem ctxmnCopyAllTranslated;
        private System.Windows.Forms.Splitter splitter1;
        /// <summary>
        /// Index 0 is the automatic detection entry, for which an empty source code is sent.
        /// </summary>
        public System.Windows.Forms.ComboBox cbFromLanguage;
        public System.Windows.Forms.ComboBox cbToLanguage;
        /// <summary>
        /// Holds both language combo boxes. ResizeForm keeps its height equal to the combo height.
        /// </summary>
        private System.Windows.Forms.Panel pnBack;
        public System.Windows.Forms.MenuItem ctxmnCutTranslated;
        public System.Windows.Forms.MenuItem ctxmnSaveToFile;
        public System.Windows.Forms.MenuItem ctxmnPasteTranslated;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;

        /// <summary>
        /// Shared with the settings form. Its ini supplies language codes, display names and the
        /// labels written into the output.
        /// </summary>
        public Localization loc = new Localization();

        /// <summary>
        /// Settings are loaded first because Settings.language picks the localization. The form is
        /// attached to loc before the language list and labels are applied. langDict is filled last
        /// from the same ini.
        /// </summary>
        public GoogleTranslator()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            Settings.LoadSettings();
            loc.InitializeLocalization((string)Settings.language);
            loc.MainForm = this;
            loc.LoadLanguagesList();
            loc.LocalizeForm();
            langDict = loc.ini.GetDict("Languages");

        }

        /// <summary>
        /// Splits on '\r' and '\n' separately, skips the empty pieces, reverses the characters of
        /// each line and rejoins the lines with "\r\n". For example, "ab\r\ncd" splits into "ab",
        /// "" and "cd" and gives "ba\r\ndc". Blank lines are dropped, and Trim removes the final
        /// line break.
        /// </summary>
        public string Reverse(string s)
        {
            char[] charSplit = { '\r', '\n' };
            string[] splt = s.Split(charSplit);
            string returnFinal = "";

            foreach (string s2 in splt)
            {
                if (s2 != "")
                {
                    char[] charArray = s2.ToCharArray();
                    Array.Reverse(charArray);
                    returnFinal += new string(charArray) + "\r\n";
                }
            }

            return returnFinal.Trim();
        }

        /// <summary>
        /// At the default client size of 240x268, heightIncrease is 1. The source box becomes 125
        /// wide and the target box starts at 125 with width 115.
        /// </summary>
        private void ResizeForm(object sender, System.EventArgs e)
        {
            SuspendLayout();

            int heightIncrease = (ClientSize.Height > 400) ? 2 : 1;

            cbFromLanguage.Width = ClientSize.Width / 2 + 5 * heightIncrease;
            cbToLanguage.Left = cbFromLanguage.Width;
            cbToLanguage.Width = ClientSize.Width - cbFromLanguage.Width;
            pnBack.Height = cbFromLanguage.Height;

            ResumeLayout();
        }

        /// <summary>
        /// Builds the request from both combo selections, posts the text and turns the reply into
        /// the output text. The reply is either a bare translation with an optional
        /// detected-language line, or a translation line, a source line and a "dictionary" block of
        /// part-of-speech groups.
        /// </summary>
        private void mnTranslate_Click(object sender, System.EventArgs e)
        {
            string fromLang = "en";
            string toLang = "en";
            string translatedText = "";

            int fromIndex = cbFromLanguage.SelectedIndex;
            // The +1 lines the target list up with the "Languages" keys, whose first key matches
            // the source list's detection entry. Target index 0 reads langCodes[1].
            int toIndex = cbToLanguage.SelectedIndex + 1;
 
            string[] langCodes = loc.ini.GetKeys("Languages");
            langDict = loc.ini.GetDict("Languages");
            // isReverse makes the handler reverse each line of the translated text, so the output
            // box shows it in reversed character order.
            bool isReverse = (langCodes[toIndex] == "ar" || langCodes[toIndex] == "iw");

            // An empty input leaves the output box and the cursor untouched.
            if (txtTranslate.Text.Length == 0)
                 return;

            Cursor.Current = Cursors.WaitCursor;

            fromLang = (fromIndex == 0) ? "" : langDict[cbFromLanguage.SelectedItem.ToString()];
            toLang = langDict[cbToLanguage.SelectedItem.ToString()];

            string url = "http://www.google.com/translate_a/t?client=t&sl=" + fromLang + "&tl=" + toLang;
            string text = txtTranslate.Text;
            // Input line breaks are sent as bare "\n" and the text is form-encoded. The service
            // returns them as " \n ", which is turned back into "\r\n" below.
            text = "&text=" + WebUtility.UrlEncode(text.Replace("\r\n", "\n"));

            HTTP request = new HTTP();
            // A null reply restores the cursor and leaves the previous output in place.
            string response = request.Request(url, text);

            if (response == null)
            {
                Cursor.Current = Cursors.Default;
                return;
            }

            // Unescapes quotes, the service's " \n " line breaks and the \x3c and \x3e escapes
            // before any splitting, so later Replace and Split calls see plain characters.
            response = response.Replace("\\\"", "\"");
            response = response.Replace(" \\n ", "\r\n");
            response = response.Replace("\\x3c", "<");
            response = response.Replace("\\x3e", ">");

            // The first branch takes a plain string reply. With detection on, it also takes a
            // reply whose top level has no nested array.
            if (response.StartsWith("\"") || ((fromIndex == 0) && !response.Contains("[[")))
            {
                // Drops the first and last characters of the reply, which are the outer quotes or
                // brackets.
                translatedText = response.Remove(response.Length - 1, 1).Remove(0, 1);

                if (fromIndex == 0)
                {
                    // The last comma field holds the detected code. For ["Hola","es"], this step
                    // leaves "Hola","es", from becomes es, and removing ,"es gives "Hola"". The
                    // two Remove calls below then reduce it to Hola.
                    string[] splt = translatedText.Split(',');
                    string from = splt[splt.Length - 1];

                    from = from.Replace("\"", "");
                    translatedText = translatedText.Replace(",\"" + from, "");

                    string sourceLanguageLine = "";

                    try
                    {
                        translatedText = translatedText.Remove(translatedText.Length - 1, 1).Remove(0, 1);
                        translatedText = translatedText.Remove(translatedText.Length - 1, 1);

                        // Turns the detected code into its display name from the Languages
                        // section.
                        loc.ini["Languages"].TryGetValue(from, out from);

                        sourceLanguageLine = "\r\n" + loc.ini["Dictionary"]["sourceLanguage"] + ' ' + from;
                    } catch
                    {
                        sourceLanguageLine = "";
                    }

                    // Only the translation is reversed. The source line is appended after reversal
                    // so it stays readable.
                    translatedText = (isReverse) ? Reverse(translatedText) + sourceLanguageLine : translatedText + sourceLanguageLine;
                } else
                    if (isReverse) translatedText = Reverse(translatedText);
            }
            else if (response.StartsWith("[") && response.EndsWith("]"))
            {
                // The whole reply is split on commas. Field 0, with its quotes and opening
                // brackets removed, is the translation, and field 1 is the detected code when
                // detection is on.
                string[] splt = response.Split(',');

                splt[0] = splt[0].Replace("\"", "");
                splt[0] = splt[0].Replace("[", "");

                if (isReverse) splt[0] = Reverse(splt[0]);

                translatedText += loc.ini["Dictionary"]["translation"] + "  " + splt[0];

                if (fromIndex == 0)
                {
                    splt[1] = splt[1].Replace("\"", "");
                    splt[1] = splt[1].Replace("]", "");

                    loc.ini["Languages"].TryGetValue(splt[1], out splt[1]);

                    translatedText = translatedText + "\r\n" + loc.ini["Dictionary"]["sourceLanguage"] + ' ' + splt[1];
                }

                translatedText += "\r\n\r\n";

                // Scans each [ ... ] group after index 0, which skips the outer bracket. For
                // ["Hola","es",["noun","hola"]], one group gives fields noun and hola, which
                // produce the localized noun label, a colon, a line break and "hola.".
                int endIndex = 1;
                // dict stays null when no group is found, and then the dictionary heading is left
                // out.
                string dict = null;
                while (true)
                {
                    int startIndex = response.IndexOf("[", endIndex);
                    if (startIndex == -1) break;
                    endIndex = response.IndexOf("]", startIndex);
                    string group = response.Substring(startIndex, endIndex - startIndex);
                    group = group.Replace("[", "");
                    group = group.Replace("]", "");
                    group = group.Replace("\"", "");
                    string[] fields = group.Split(',');
                    if (fields[0] != "")
                    {
                        loc.ini["Dictionary"].TryGetValue(fields[0], out fields[0]);
                        dict += fields[0] + ":\r\n";
                    }
                    // Fields after the first are joined with ", " and the last one ends with a
                    // period. Each field is reversed on its own when needed.
                    for (int i = 1; i < fields.Length; i++)
                        dict += ((isReverse) ? Reverse(fields[i]) : fields[i]) + ((i == fields.Length - 1) ? "." : ", ");
                    dict += "\r\n\r\n";
                }

                if (dict != null)
                    translatedText = translatedText + loc.ini["Dictionary"]["dictionary"] + "\r\n" + dict;
            }

            Cursor.Current = Cursors.Default;
            // Trim removes the trailing blank lines added after each section.
            txtTranslated.Text = translatedText.Trim();
        }

        private void mnExit_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Runs Settings.SaveSettings when the window closes. Settings.keySet holds the latest
        /// combo indexes by then.
        /// </summary>
        private void GoogleTranslator_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Settings.SaveSettings();
        }

        /// <summary>
        /// Nothing happens while the source is automatic detection, which has no counterpart in the
        /// target list. A zh-TW or zh-CN target becomes zh on the source side, and a zh source
        /// becomes zh-TW on the target side. Items are selected by display name, and each change
        /// fires updateKeySet.
        /// </summary>
        private void mnSwitch_Click(object sender, System.EventArgs e)
        {
            if (cbFromLanguage.SelectedIndex == 0)
                return;

            string from = langDict[cbToLanguage.SelectedItem.ToString()];
            string to = langDict[cbFromLanguage.SelectedItem.ToString()];

            if (from == "zh-TW" || from == "zh-CN")
                from = "zh";

            if (to == "zh")
                to = "zh-TW";

            cbFromLanguage.SelectedItem = loc.ini["Languages"][from];
            cbToLanguage.SelectedItem = loc.ini["Languages"][to];
        }

        /// <summary>
        /// Cut and Copy need a selection, and Paste needs text on the clipboard.
        /// </summary>
        private void contextMenu1_Popup(object sender, System.EventArgs e)
        {
            ctxmnCut.Enabled = txtTranslate.SelectedText != "";
            ctxmnCopy.Enabled = txtTranslate.SelectedText != "";
            ctxmnPaste.Enabled = Clipboard.ContainsText();
        }

        private void contextMenu2_Popup(object sender, System.EventArgs e)
        {
            ctxmnCutTranslated.Enabled = txtTranslated.SelectedText != "";
            ctxmnCopyTranslated.Enabled = txtTranslated.SelectedText != "";
            ctxmnCopyAllTranslated.Enabled = txtTranslated.TextLength > 0;
            ctxmnPasteTranslated.Enabled = Clipboard.ContainsText();
            ctxmnSaveToFile.Enabled = txtTranslated.TextLength > 0;
        }

        private void ctxmnCopyTranslated_Click(object sender, System.EventArgs e)
        {
            // копируем выделенный текст
            if (txtTranslated.SelectedText != "")
                Clipboard.SetDataObject(txtTranslated.SelectedText);
        }

        private void ctxmnCopyAllTranslated_Click(object sender, System.EventArgs e)
        {
            Clipboard.SetDataObject(txtTranslated.Text);
        }

        /// <summary>
        /// Assigning Text resets the caret, so it is put back at the cut position and scrolled into
        /// view.
        /// </summary>
        private void ctxmnCut_Click(object sender, System.EventArgs e)
        {
            if (txtTranslate.SelectedText != "")
            {
                Clipboard.SetDataObject(txtTranslate.SelectedText);
                int start = txtTranslate.SelectionStart;
                txtTranslate.Text = txtTranslate.Text.Remove(start, txtTranslate.SelectionLength);
                txtTranslate.SelectionStart = start;
                txtTranslate.ScrollToCaret();
            }
        }

        private void ctxmnCopy_Click(object sender, System.EventArgs e)
        {
            // копируем выделенный текст
            if (txtTranslate.SelectedText != "")
                Clipboard.SetDataObject(txtTranslate.SelectedText);
        }

        /// <summary>
        /// Replaces the selection with the clipboard text, or inserts it at the caret. The caret is
        /// left at the start of the pasted text.
        /// </summary>
        private void ctxmnPaste_Click(object sender, System.EventArgs e)
        {
            IDataObject obj = Clipboard.GetDataObject();

            if (obj.GetDataPresent(DataFormats.Text))
            {
                string text = (string)obj.GetData(DataFormats.Text);
                if (txtTranslate.SelectedText != "")
                {
                    int start = txtTranslate.SelectionStart;
                    txtTranslate.Text = txtTranslate.Text.Remove(start, txtTranslate.SelectionLength).Insert(start, text);
                    txtTranslate.SelectionStart = start;
                    txtTranslate.ScrollToCaret();
                }
                else
                {
                    int start = txtTranslate.SelectionStart;
                    txtTranslate.Text = txtTranslate.Text.Insert(txtTranslate.SelectionStart, text);
                    txtTranslate.SelectionStart = start;
                    txtTranslate.ScrollToCaret();
                }
            }
        }

        private void ctxmnCutTranslated_Click(object sender, System.EventArgs e)
        {
            if (txtTranslated.SelectedText != "")
            {
                Clipboard.SetDataObject(txtTranslated.SelectedText);
                int start = txtTranslated.SelectionStart;
                txtTranslated.Text = txtTranslated.Text.Remove(start, txtTranslated.SelectionLength);
                txtTranslated.SelectionStart = start;
                txtTranslated.ScrollToCaret();
            }
        }

        private void ctxmnPasteTranslated_Click(object sender, System.EventArgs e)
        {
            IDataObject obj = Clipboard.GetDataObject();

            if (obj.GetDataPresent(DataFormats.Text))
            {
                string text = (string)obj.GetData(DataFormats.Text);
                if (txtTranslated.SelectedText != "")
                {
                    int start = txtTranslated.SelectionStart;
                    txtTranslated.Text = txtTranslated.Text.Remove(start, txtTranslated.SelectionLength).Insert(start, text);
                    txtTranslated.SelectionStart = start;
                    txtTranslated.ScrollToCaret();
                }
                else
                {
                    int start = txtTranslated.SelectionStart;
                    txtTranslated.Text = txtTranslated.Text.Insert(start, text);
                    txtTranslated.SelectionStart = start;
                    txtTranslated.ScrollToCaret();
                }
            }
        }

        /// <summary>
        /// Writes the output text to the chosen file with StreamWriter's default UTF-8 encoding and
        /// replaces any existing content.
        /// </summary>
        private void ctxmnSaveToFile_Click(object sender, System.EventArgs e)
        {
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                Cursor.Current = Cursors.WaitCursor;
                StreamWriter writer = new StreamWriter(saveFileDialog.FileName);
                writer.Write(txtTranslated.Text);
                writer.Flush();
                writer.Dispose();
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Creates a new settings window on each click and registers it with loc before
        /// LocalizeForm, so its labels use the current language. Show returns at once and does not
        /// block the main form.
        /// </summary>
        private void mnSettings_Click(object sender, System.EventArgs e)
        {
            SettingsForm sett = new SettingsForm();
            sett.MainForm = this;
            loc.SettingsForm = sett;
            loc.LocalizeForm();
            sett.Show();
        }

        /// <summary>
        /// Stores both combo indexes as "from:to", for example "0:3" for detection into the fourth
        /// target entry.
        /// </summary>
        private void updateKeySet()
        {
            Settings.keySet = cbFromLanguage.SelectedIndex.ToString() + ":" + cbToLanguage.SelectedIndex.ToString();
        }

        private void cbFromLanguage_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            updateKeySet();
        }

        private void cbToLanguage_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            updateKeySet();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose(); // Освобождаем используемые ресурсы
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Controls are added so that txtTranslate, which uses Fill, is docked last and gets the
        /// space left by the top panel, the bottom output box and the splitter. The Closing and
        /// Resize handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.mnMenu = new System.Windows.Forms.MenuItem();
            this.mnSwitch = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.mnSettings = new System.Windows.Forms.MenuItem();
            this.mnExit = new System.Windows.Forms.MenuItem();
            this.mnTranslate = new System.Windows.Forms.MenuItem();
            this.txtTranslate = new System.Windows.Forms.TextBox();
            this.contextMenu1 = new System.Windows.Forms.ContextMenu();
            this.ctxmnCut = new System.Windows.Forms.MenuItem();
            this.ctxmnCopy = new System.Windows.Forms.MenuItem();
            this.ctxmnPaste = new System.Windows.Forms.MenuItem();
            this.txtTranslated = new System.Windows.Forms.TextBox();
            this.contextMenu2 = new System.Windows.Forms.ContextMenu();
            this.ctxmnCutTranslated = new System.Windows.Forms.MenuItem();
            this.ctxmnCopyTranslated = new System.Windows.Forms.MenuItem();
            this.ctxmnPasteTranslated = new System.Windows.Forms.MenuItem();
            this.ctxmnCopyAllTranslated = new System.Windows.Forms.MenuItem();
            this.ctxmnSaveToFile = new System.Windows.Forms.MenuItem();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.cbFromLanguage = new System.Windows.Forms.ComboBox();
            this.cbToLanguage = new System.Windows.Forms.ComboBox();
            this.pnBack = new System.Windows.Forms.Panel();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.pnBack.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnMenu,
            this.mnTranslate});
            // 
            // mnMenu
            // 
            this.mnMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnSwitch,
            this.menuItem2,
            this.mnSettings,
            this.mnExit});
            this.mnMenu.Text = "Menu";
            this.mnMenu.Click += new System.EventHandler(this.mnExit_Click);
            // 
            // mnSwitch
            // 
            this.mnSwitch.Text = "Switch languages";
            this.mnSwitch.Click += new System.EventHandler(this.mnSwitch_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.Text = "-";
            // 
            // mnSettings
            // 
            this.mnSettings.Text = "Settings";
            this.mnSettings.Click += new System.EventHandler(this.mnSettings_Click);
            // 
            // mnExit
            // 
            this.mnExit.Text = "Exit";
            this.mnExit.Click += new System.EventHandler(this.mnExit_Click);
            // 
            // mnTranslate
            // 
            this.mnTranslate.Text = "Translate";
            this.mnTranslate.Click += new System.EventHandler(this.mnTranslate_Click);
            // 
            // txtTranslate
            // 
            this.txtTranslate.ContextMenu = this.contextMenu1;
            this.txtTranslate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtTranslate.Location = new System.Drawing.Point(0, 22);
            this.txtTranslate.Multiline = true;
            this.txtTranslate.Name = "txtTranslate";
            this.txtTranslate.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtTranslate.Size = new System.Drawing.Size(240, 126);
            this.txtTranslate.TabIndex = 0;
            // 
            // contextMenu1
            // 
            this.contextMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.ctxmnCut,
            this.ctxmnCopy,
            this.ctxmnPaste});
            this.contextMenu1.Popup += new System.EventHandler(this.contextMenu1_Popup);
            // 
            // ctxmnCut
            // 
            this.ctxmnCut.Text = "Cut";
            this.ctxmnCut.Click += new System.EventHandler(this.ctxmnCut_Click);
            // 
            // ctxmnCopy
            // 
            this.ctxmnCopy.Text = "Copy";
            this.ctxmnCopy.Click += new System.EventHandler(this.ctxmnCopy_Click);
            // 
            // ctxmnPaste
            // 
            this.ctxmnPaste.Text = "Paste";
            this.ctxmnPaste.Click += new System.EventHandler(this.ctxmnPaste_Click);
            // 
            // txtTranslated
            // 
            this.txtTranslated.ContextMenu = this.contextMenu2;
            this.txtTranslated.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtTranslated.Location = new System.Drawing.Point(0, 153);
            this.txtTranslated.Multiline = true;
            this.txtTranslated.Name = "txtTranslated";
            this.txtTranslated.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtTranslated.Size = new System.Drawing.Size(240, 115);
            this.txtTranslated.TabIndex = 1;
            // 
            // contextMenu2
            // 
            this.contextMenu2.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.ctxmnCutTranslated,
            this.ctxmnCopyTranslated,
            this.ctxmnPasteTranslated,
            this.ctxmnCopyAllTranslated,
            this.ctxmnSaveToFile});
            this.contextMenu2.Popup += new System.EventHandler(this.contextMenu2_Popup);
            // 
            // ctxmnCutTranslated
            // 
            this.ctxmnCutTranslated.Text = "Cut";
            this.ctxmnCutTranslated.Click += new System.EventHandler(this.ctxmnCutTranslated_Click);
            // 
            // ctxmnCopyTranslated
            // 
            this.ctxmnCopyTranslated.Text = "Copy";
            this.ctxmnCopyTranslated.Click += new System.EventHandler(this.ctxmnCopyTranslated_Click);
            // 
            // ctxmnPasteTranslated
            // 
            this.ctxmnPasteTranslated.Text = "Paste";
            this.ctxmnPasteTranslated.Click += new System.EventHandler(this.ctxmnPasteTranslated_Click);
            // 
            // ctxmnCopyAllTranslated
            // 
            this.ctxmnCopyAllTranslated.Text = "Copy all";
            this.ctxmnCopyAllTranslated.Click += new System.EventHandler(this.ctxmnCopyAllTranslated_Click);
            // 
            // ctxmnSaveToFile
            // 
            this.ctxmnSaveToFile.Text = "Save to file";
            this.ctxmnSaveToFile.Click += new System.EventHandler(this.ctxmnSaveToFile_Click);
            // 
            // splitter1
            // 
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter1.Location = new System.Drawing.Point(0, 148);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(240, 5);
            // 
            // cbFromLanguage
            // 
            this.cbFromLanguage.Dock = System.Windows.Forms.DockStyle.Left;
            this.cbFromLanguage.Location = new System.Drawing.Point(0, 0);
            this.cbFromLanguage.Name = "cbFromLanguage";
            this.cbFromLanguage.Size = new System.Drawing.Size(122, 22);
            this.cbFromLanguage.TabIndex = 2;
            this.cbFromLanguage.SelectedIndexChanged += new System.EventHandler(this.cbFromLanguage_SelectedIndexChanged);
            // 
            // cbToLanguage
            // 
            this.cbToLanguage.Dock = System.Windows.Forms.DockStyle.Right;
            this.cbToLanguage.Location = new System.Drawing.Point(122, 0);
            this.cbToLanguage.Name = "cbToLanguage";
            this.cbToLanguage.Size = new System.Drawing.Size(118, 22);
            this.cbToLanguage.TabIndex = 3;
            this.cbToLanguage.SelectedIndexChanged += new System.EventHandler(this.cbToLanguage_SelectedIndexChanged);
            // 
            // pnBack
            // 
            this.pnBack.Controls.Add(this.cbToLanguage);
            this.pnBack.Controls.Add(this.cbFromLanguage);
            this.pnBack.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnBack.Location = new System.Drawing.Point(0, 0);
            this.pnBack.Name = "pnBack";
            this.pnBack.Size = new System.Drawing.Size(240, 22);
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.Filter = "Текстовые файлы (*.txt)|*.txt";
            this.saveFileDialog.FilterIndex = 0;
            // 
            // GoogleTranslator
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.txtTranslate);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.pnBack);
            this.Controls.Add(this.txtTranslated);
            this.Menu = this.mainMenu1;
            this.Name = "GoogleTranslator";
            this.Text = "GoogleTranslator";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.GoogleTranslator_Closing);
            this.Resize += new System.EventHandler(this.ResizeForm);
            this.pnBack.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
