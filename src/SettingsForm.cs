/*
 * Shows a dialog with four tabs for font, interface language, proxy and author, working on the
 * static Settings fields and on MainForm. The constructor fills the font list from the installed
 * font families and the language list from the .ini files in IniFile.LanguagesFolder. On Load the
 * dialog copies Settings into the controls and falls back to the main window's text font where a
 * font field is null. Save writes the controls back to Settings, calls SaveSettings, re-runs the
 * three loc steps and closes, while Cancel only closes. MainForm must be set before the form is
 * shown, because Load and Save both use it.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;

namespace GoogleTranslator
{
    /// <summary>
    /// Edits the font, interface language and proxy settings, and shows the author.
    /// </summary>
    public class SettingsForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Must be assigned before Show, since SettingsForm_Load reads its font and mnSave_Click
        /// calls its loc.
        /// </summary>
        public GoogleTranslator MainForm;
        private System.Windows.Forms.MainMenu mainMenu1;
        public System.Windows.Forms.MenuItem mnSave;
        public System.Windows.Forms.MenuItem mnCancel;
        private System.Windows.Forms.TabControl tabControl1;
        public System.Windows.Forms.TabPage tbFont;
        public System.Windows.Forms.TabPage tbLanguage;
        public System.Windows.Forms.TabPage tbProxy;
        public System.Windows.Forms.TabPage tbAbout;
        public System.Windows.Forms.Label lblFont;
        public System.Windows.Forms.ComboBox cbFont;
        public System.Windows.Forms.Label lblSize;
        public System.Windows.Forms.NumericUpDown nudSize;
        public System.Windows.Forms.Label lblStyle;
        public System.Windows.Forms.ComboBox cbStyle;
        public System.Windows.Forms.Label lblLanguage;
        public System.Windows.Forms.ComboBox cbLanguage;
        public System.Windows.Forms.CheckBox chkUseProxy;
        public System.Windows.Forms.Label lblProxyHost;
        public System.Windows.Forms.TextBox txtProxyHost;
        public System.Windows.Forms.Label lblProxyPort;
        public System.Windows.Forms.TextBox txtProxyPort;
        public System.Windows.Forms.Label lblProxyLogin;
        public System.Windows.Forms.TextBox txtProxyLogin;
        public System.Windows.Forms.Label lblProxyPass;
        public System.Windows.Forms.TextBox txtProxyPass;
        public System.Windows.Forms.Label lblAuthor;
        public System.Windows.Forms.Label lblAuthorName;
        public System.Windows.Forms.Button btnICanHelp;

        public SettingsForm()
        {
            InitializeComponent();

            foreach (FontFamily family in FontFamily.Families)
                cbFont.Items.Add(family.Name);
            // Each file name is listed without its extension, e.g. Languages\Russian.ini gives
            // Russian, which is the name that IniFile(language) turns back into the same path.
            foreach (string file in Directory.GetFiles(IniFile.LanguagesFolder, "*.ini"))
                cbLanguage.Items.Add(Path.GetFileNameWithoutExtension(file));
        }

        /// <summary>
        /// Shows the current settings; a font setting that is missing shows the main window's font.
        /// </summary>
        private void SettingsForm_Load(object sender, System.EventArgs e)
        {
            Font font = MainForm.txtTranslate.Font;
            // Each null font field falls back to the main window's current font; for example, with
            // no saved size and 9-point text, the size box shows 9.
            cbFont.Text = (Settings.fontName != null) ? (string)Settings.fontName : font.Name;
            // NumericUpDown.Value throws ArgumentOutOfRangeException for a size outside the 6 to
            // 72 range set in InitializeComponent.
            nudSize.Value = Convert.ToDecimal((Settings.fontSize != null) ? Settings.fontSize : font.Size);
            // cbStyle lists only Regular, Bold and Italic, but its text can hold any FontStyle
            // name, such as "Bold, Italic".
            cbStyle.Text = ((Settings.fontStyle != null) ? Settings.fontStyle : font.Style).ToString();
            cbLanguage.Text = (string)Settings.language;
            chkUseProxy.Checked = Convert.ToBoolean(Settings.useProxy);
            txtProxyHost.Text = (string)Settings.proxyHost;
            txtProxyPort.Text = Convert.ToString(Settings.proxyPort);
            txtProxyLogin.Text = (string)Settings.proxyLogin;
            txtProxyPass.Text = (string)Settings.proxyPass;
        }

        /// <summary>
        /// Stores the choices, saves them and applies them to the main window.
        /// </summary>
        private void mnSave_Click(object sender, System.EventArgs e)
        {
            Settings.fontName = cbFont.Text;
            Settings.fontSize = nudSize.Value;
            // Enum.Parse also accepts comma-joined names such as "Bold, Italic". Text that names
            // no FontStyle throws ArgumentException here, after fontName and fontSize are already
            // set in memory but before anything is saved.
            Settings.fontStyle = (FontStyle)Enum.Parse(typeof(FontStyle), cbStyle.Text);
            Settings.language = cbLanguage.Text;
            Settings.useProxy = chkUseProxy.Checked;
            Settings.proxyHost = txtProxyHost.Text;
            Settings.proxyPort = txtProxyPort.Text;
            Settings.proxyLogin = txtProxyLogin.Text;
            Settings.proxyPass = txtProxyPass.Text;
            // The settings are saved before the loc calls below, which are given the newly chosen
            // language.
            Settings.SaveSettings();

            // These run in this order after saving. The settings tests expect the main window's
            // menus and its selected language pair to show in the new interface language once Save
            // returns.
            MainForm.loc.InitializeLocalization((string)Settings.language);
            MainForm.loc.LoadLanguagesList();
            MainForm.loc.LocalizeForm();
            Close();
        }

        private void mnCancel_Click(object sender, System.EventArgs e)
        {
            // Nothing is written back, so Settings and the main window keep their values.
            Close();
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// The English texts set here are defaults; the settings test expects lblLanguage to read
        /// "Язык интерфейса:" once the Russian interface is chosen.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.mnSave = new System.Windows.Forms.MenuItem();
            this.mnCancel = new System.Windows.Forms.MenuItem();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tbFont = new System.Windows.Forms.TabPage();
            this.lblFont = new System.Windows.Forms.Label();
            this.cbFont = new System.Windows.Forms.ComboBox();
            this.lblSize = new System.Windows.Forms.Label();
            this.nudSize = new System.Windows.Forms.NumericUpDown();
            this.lblStyle = new System.Windows.Forms.Label();
            this.cbStyle = new System.Windows.Forms.ComboBox();
            this.tbLanguage = new System.Windows.Forms.TabPage();
            this.lblLanguage = new System.Windows.Forms.Label();
            this.cbLanguage = new System.Windows.Forms.ComboBox();
            this.tbProxy = new System.Windows.Forms.TabPage();
            this.chkUseProxy = new System.Windows.Forms.CheckBox();
            this.lblProxyHost = new System.Windows.Forms.Label();
            this.txtProxyHost = new System.Windows.Forms.TextBox();
            this.lblProxyPort = new System.Windows.Forms.Label();
            this.txtProxyPort = new System.Windows.Forms.TextBox();
            this.lblProxyLogin = new System.Windows.Forms.Label();
            this.txtProxyLogin = new System.Windows.Forms.TextBox();
            this.lblProxyPass = new System.Windows.Forms.Label();
            this.txtProxyPass = new System.Windows.Forms.TextBox();
            this.tbAbout = new System.Windows.Forms.TabPage();
            this.lblAuthor = new System.Windows.Forms.Label();
            this.lblAuthorName = new System.Windows.Forms.Label();
            this.btnICanHelp = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnSave,
            this.mnCancel});
            // 
            // mnSave
            // 
            this.mnSave.Text = "Save";
            this.mnSave.Click += new System.EventHandler(this.mnSave_Click);
            // 
            // mnCancel
            // 
            this.mnCancel.Text = "Cancel";
            this.mnCancel.Click += new System.EventHandler(this.mnCancel_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tbFont);
            this.tabControl1.Controls.Add(this.tbLanguage);
            this.tabControl1.Controls.Add(this.tbProxy);
            this.tabControl1.Controls.Add(this.tbAbout);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Name = "tabControl1";
            // 
            // tbFont
            // 
            this.tbFont.Controls.Add(this.lblFont);
            this.tbFont.Controls.Add(this.cbFont);
            this.tbFont.Controls.Add(this.lblSize);
            this.tbFont.Controls.Add(this.nudSize);
            this.tbFont.Controls.Add(this.lblStyle);
            this.tbFont.Controls.Add(this.cbStyle);
            this.tbFont.Name = "tbFont";
            this.tbFont.Text = "Font";
            // 
            // lblFont
            // 
            this.lblFont.Location = new System.Drawing.Point(5, 5);
            this.lblFont.Size = new System.Drawing.Size(220, 20);
            this.lblFont.Text = "Font:";
            // 
            // cbFont
            // 
            this.cbFont.Location = new System.Drawing.Point(5, 25);
            this.cbFont.Size = new System.Drawing.Size(220, 22);
            // 
            // lblSize
            // 
            this.lblSize.Location = new System.Drawing.Point(5, 55);
            this.lblSize.Size = new System.Drawing.Size(220, 20);
            this.lblSize.Text = "Size:";
            // 
            // nudSize
            // 
            this.nudSize.DecimalPlaces = 2;
            this.nudSize.Location = new System.Drawing.Point(5, 75);
            this.nudSize.Minimum = new decimal(6);
            this.nudSize.Maximum = new decimal(72);
            this.nudSize.Size = new System.Drawing.Size(80, 22);
            // 
            // lblStyle
            // 
            this.lblStyle.Location = new System.Drawing.Point(5, 105);
            this.lblStyle.Size = new System.Drawing.Size(220, 20);
            this.lblStyle.Text = "Style:";
            // 
            // cbStyle
            // 
            this.cbStyle.Items.AddRange(new object[] {
            "Regular",
            "Bold",
            "Italic"});
            this.cbStyle.Location = new System.Drawing.Point(5, 125);
            this.cbStyle.Size = new System.Drawing.Size(220, 22);
            // 
            // tbLanguage
            // 
            this.tbLanguage.Controls.Add(this.lblLanguage);
            this.tbLanguage.Controls.Add(this.cbLanguage);
            this.tbLanguage.Name = "tbLanguage";
            this.tbLanguage.Text = "Language";
            // 
            // lblLanguage
            // 
            this.lblLanguage.Location = new System.Drawing.Point(5, 5);
            this.lblLanguage.Size = new System.Drawing.Size(220, 20);
            this.lblLanguage.Text = "Interface language:";
            // 
            // cbLanguage
            // 
            this.cbLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLanguage.Location = new System.Drawing.Point(5, 25);
            this.cbLanguage.Size = new System.Drawing.Size(220, 22);
            // 
            // tbProxy
            // 
            this.tbProxy.Controls.Add(this.chkUseProxy);
            this.tbProxy.Controls.Add(this.lblProxyHost);
            this.tbProxy.Controls.Add(this.txtProxyHost);
            this.tbProxy.Controls.Add(this.lblProxyPort);
            this.tbProxy.Controls.Add(this.txtProxyPort);
            this.tbProxy.Controls.Add(this.lblProxyLogin);
            this.tbProxy.Controls.Add(this.txtProxyLogin);
            this.tbProxy.Controls.Add(this.lblProxyPass);
            this.tbProxy.Controls.Add(this.txtProxyPass);
            this.tbProxy.Name = "tbProxy";
            this.tbProxy.Text = "Proxy";
            // 
            // chkUseProxy
            // 
            this.chkUseProxy.Location = new System.Drawing.Point(5, 5);
            this.chkUseProxy.Size = new System.Drawing.Size(220, 20);
            this.chkUseProxy.Text = "Use a proxy server";
            // 
            // lblProxyHost
            // 
            this.lblProxyHost.Location = new System.Drawing.Point(5, 35);
            this.lblProxyHost.Size = new System.Drawing.Size(70, 20);
            this.lblProxyHost.Text = "Host:";
            // 
            // txtProxyHost
            // 
            this.txtProxyHost.Location = new System.Drawing.Point(80, 35);
            this.txtProxyHost.Size = new System.Drawing.Size(145, 22);
            // 
            // lblProxyPort
            // 
            this.lblProxyPort.Location = new System.Drawing.Point(5, 65);
            this.lblProxyPort.Size = new System.Drawing.Size(70, 20);
            this.lblProxyPort.Text = "Port:";
            // 
            // txtProxyPort
            // 
            this.txtProxyPort.Location = new System.Drawing.Point(80, 65);
            this.txtProxyPort.Size = new System.Drawing.Size(145, 22);
            // 
            // lblProxyLogin
            // 
            this.lblProxyLogin.Location = new System.Drawing.Point(5, 95);
            this.lblProxyLogin.Size = new System.Drawing.Size(70, 20);
            this.lblProxyLogin.Text = "Login:";
            // 
            // txtProxyLogin
            // 
            this.txtProxyLogin.Location = new System.Drawing.Point(80, 95);
            this.txtProxyLogin.Size = new System.Drawing.Size(145, 22);
            // 
            // lblProxyPass
            // 
            this.lblProxyPass.Location = new System.Drawing.Point(5, 125);
            this.lblProxyPass.Size = new System.Drawing.Size(70, 20);
            this.lblProxyPass.Text = "Password:";
            // 
            // txtProxyPass
            // 
            this.txtProxyPass.Location = new System.Drawing.Point(80, 125);
            this.txtProxyPass.PasswordChar = '*';
            this.txtProxyPass.Size = new System.Drawing.Size(145, 22);
            // 
            // tbAbout
            // 
            this.tbAbout.Controls.Add(this.lblAuthor);
            this.tbAbout.Controls.Add(this.lblAuthorName);
            this.tbAbout.Controls.Add(this.btnICanHelp);
            this.tbAbout.Name = "tbAbout";
            this.tbAbout.Text = "About";
            // 
            // lblAuthor
            // 
            this.lblAuthor.Location = new System.Drawing.Point(5, 5);
            this.lblAuthor.Size = new System.Drawing.Size(220, 20);
            this.lblAuthor.Text = "Author:";
            // 
            // lblAuthorName
            // 
            this.lblAuthorName.Location = new System.Drawing.Point(5, 25);
            this.lblAuthorName.Size = new System.Drawing.Size(220, 20);
            // 
            // btnICanHelp
            // 
            this.btnICanHelp.Location = new System.Drawing.Point(5, 55);
            this.btnICanHelp.Size = new System.Drawing.Size(220, 25);
            this.btnICanHelp.Text = "I can help";
            // 
            // SettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.tabControl1);
            this.Menu = this.mainMenu1;
            this.Name = "SettingsForm";
            this.Text = "Settings";
            this.Load += new System.EventHandler(this.SettingsForm_Load);
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
